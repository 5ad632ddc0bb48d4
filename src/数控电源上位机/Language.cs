/*
 * Holds the program's interface texts in seven languages and writes them into the controls of the
 * two main forms. Each textN array has one entry per language, and the matching TextN property
 * returns the entry at the index given by the current language mode. Setting languageMode does
 * four things in order: it updates the activation state on userPage11, changes the font of labels,
 * buttons and grid headers when entering or leaving Russian, stores the new mode, and calls
 * textRefresh. textRefresh reads the TextN properties and writes them into labels, titles, button
 * captions and grid column headers of Class1.form1 and Class1.form2. All state is static, so one
 * language is active for the whole program.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace 数控电源上位机
{
    /// <summary>
    /// A static table of interface texts plus the code that applies them; it is never instantiated,
    /// and every lookup reads the shared _languageMode field through the languageMode property.
    /// </summary>
    class Language
    {
        //语言表    中    英   德  俄  葡  日  韩

        static string[] text1 = { "数控电源上位机", "  Power supply ","  Power supply ","  Power supply ","  Power supply ", "  Power supply " , "  Power supply "};
        static string[] text2 = { "基础功能", "Basic ", "Grundlagen", "Основы", "Básicas", "基本", "기본" };
        static string[] text3 = { "高级功能", "Advanced ", "Advanced", "Продвинутый", "Avançadas", "上級", "고급" };
        static string[] text4 = { "固件升级", "Upgrade", "Upgrade", "Обновление", "Atualização ", "アップグレード", "업그레이드" };

        /// <summary>
        /// text5 and text113 form the two captions of the same two-state record button on
        /// userPage13 in textRefresh.
        /// </summary>
        static string[] text5 = { "开始记录", "Start", "Starten", "Открыть", "Abrir", "オン", "시작"  };
        /// <summary>
        /// The same Chinese and English words appear again in text30, text71 and text117; each
        /// array stays separate, so editing one leaves the others unchanged.
        /// </summary>
        static string[] text6 = { "输出电压", "Output Voltage", "Ausgangsspannung", "напряжение", "Tensão de Saída", "出力電圧", "출력 전압" };
        static string[] text7 = { "输出电流", "Output Current", "Ausgangsstrom", "Выходной ток", "Corrente de Saída", "出力電流", "출력 전류"  };
        static string[] text8 = { "读取次数", "Read Count", "Zählung lesen", "Чтение счетчика", "Leitura de Contagem", "読み取り回数", "카운트 읽기" };

        /// <summary>
        /// text9 to text11 label the set-value page userPage1; text11 is later joined with the
        /// limit numbers read from SerialData.
        /// </summary>
        static string[] text9 = { "电压设置", "Voltage Setting", "Spannungseinstellung", "Настройка напряжения", "Configuração de Tensão", "電圧の設定", "전압 설정" };
        static string[] text10 = { "电流设置", "Current Setting", "Stromeinstellung", "Настройка тока", "Configuração de Corrente", "電流の設定", "전류 설정" };
        static string[] text11 = { "上限", "Upper Limit", "Obergrenze", "Верхний предел", "Limite Superior", "上限", "상한" };
        static string[] text12 = { "快捷数据", "Express data", "Schnelldaten", "Экспресс-данные", "Dados rápidos", "迅速なデータ", "빠른 데이터" };
        /// <summary>
        /// textRefresh appends the group number directly to this word with no space, giving for
        /// English "Group1" through "Group6"; the Russian entry starts with a space, which ends up
        /// at the front of that button caption.
        /// </summary>
        static string[] text13 = { "数据组", "Group", "Gruppe"," Группа","Grupo", "グループ", "그룹" };
        static string[] text14 = { "计量", "Measurement","Messung","Измерение","Medição", "測定", "측정" };
        static string[] text15 = { "计量开关", "Measurement Switch","Messung aktivieren","Переключение измерения","Interruptor de Medição","測定スイッチ","측정 스위치" };
        /// <summary>
        /// text16 and text17 label the capacity and energy readouts on userPage3, under the
        /// measurement title from text14 and the switch label from text15.
        /// </summary>
        static string[] text16 = { "输出容量", "Output Capacity", "Ausgangsleistung","Выходная мощность","Capacidade de Saída","出力容量","출력 용량" };
        static string[] text17 = { "输出能量", "Output Energy", "Ausgangsenergie","Выходная энергия","Energia de Saída","出力エネルギー","출력 에너지" };
        static string[] text18 = { "亮度", "Brightness", "Helligkeit","Яркость","Luminosidade","輝度","밝기" };

        /// <summary>
        /// Identical in every slot, so this title does not change with the language.
        /// </summary>
        static string[] text19 = { "USB", "USB", "USB", "USB", "USB", "USB", "USB" };
        static string[] text20 = { "通讯端口", "Communication Port", "Kommunikationsport","Порт связи","Porta de Comunicação","通信ポート","통신 포트"};
        static string[] text21 = { "产品型号", "Product Model", "Produktmodell","Модель","Modelo do Produto","製品モデル","제품 모델" };
        static string[] text22 = { "固件版本", "Firmware Version", "Firmware-Version" ,"Версия","Versão do Firmware","ファームウェアバージョン","펌웨어 버전"};
        static string[] text23 = { "通讯速率", "Communication Rate", "Kommunikationsrate","Скорость","Taxa de Comunicação","通信速度","통신 속도" };
        static string[] text24 = { "设备地址", "Device address", "Geräteadresse","Адрес","Endereço do equipamento","デバイスアドレス","장치 주소" };
        static string[] text25 = { "按键锁定", "Key Lock", "Tastensperre","клавиш","Bloqueio de Tecla","キーロック","키 잠금" };
        /// <summary>
        /// text26 and text27 are the two captions of the connect button userButton21 on userPage4.
        /// </summary>
        static string[] text26 = { "联机", "Online", "Online","В сети","Online","オンライン","온라인" };
        static string[] text27 = { "断开连接", "Disconnect", "Verbindung trennen","Отключить","Desconectar","接続を切断","연결 해제" };

        static string[] text28 = { "基础信息", "Basic Information", "Basic Information","Основная информация","Informações Básicas","基本情報","기본 정보" };
        /// <summary>
        /// text29 to text33 become the five readout labels label9 to label13 of userPage4, in that
        /// order.
        /// </summary>
        static string[] text29 = { "输入电压", "Input Voltage", "Eingangsspannung","IN напряжение","Tensão de Entrada","入力電圧","입력 전압" };
        static string[] text30 = { "输出电压", "Output Voltage", "Ausgangsspannung","напряжение","Tensão de Saída","出力電圧","출력 전압" };
        static string[] text31 = { "输出电流", "Output Current", "Ausgangsstrom","Выходной ток","Corrente de Saída","出力電流","출력 전류" };
        static string[] text32 = { "输出功率", "Output Power", "Ausgangsleistung","мощность","Potência de Saída","出力電力","출력 전력" };
        static string[] text33 = { "系统温度", "System Temperature", "Systemtemperatur","Температура","Temperatura do Sistema","システム温度","시스템 온도" };

        static string[] text34 = { "正常", "Normal", "Normal","Норма","Normal","正常","정상" };
        static string[] text35 = { "过温保护", "OTP", "OTP","OTP","OTP","OTP","OTP" };
        static string[] text36 = { "过流保护", "OCP", "OCP","OCP","OCP","OCP","OCP" };
        static string[] text37 = { "过压保护", "OVP", "OVP","OVP","OVP","OVP","OVP" };
        static string[] text38 = { "欠压保护", "LVP", "LVP","LVP","LVP","LVP","LVP" };
        static string[] text39 = { "过功率保护", "OPP", "OPP","OPP","OPP","OPP","OPP" };
        static string[] text40 = { "恒压", "Constant Voltage", "CV","CV","CV","CV","CV" };
        static string[] text41 = { "恒流", "Constant Current", "CC","CC","CC","CC","CC" };

        /// <summary>
        /// text42 and text43 give the two states of userButton22 on userPage4; text111 and text112
        /// repeat them for userButton19 on userPage3.
        /// </summary>
        static string[] text42 = { "开启", "Open", "Öffnen","Открыть","Abrir","オン","열기" };
        static string[] text43 = { "关闭", "Close", "Schließen","Закрыть","Fechar","オフ","닫기" };

        /// <summary>
        /// text44 to text48 become the headers of the five grid columns on userPage2, in column
        /// order 0 to 4.
        /// </summary>
        static string[] text44 = { "序号", "Number", "Nummer","номер","Número","番号","번호" };
        static string[] text45 = { "电压设置(V)", "V-SET(V)", "V-SET(V)","V-SET(V)","V-SET(V)","V-SET(V)","V-SET(V)" };
        static string[] text46 = { "电流设置(A)", "I-SET(A)", "I-SET(A)","I-SET(A)","I-SET(A)","I-SET(A)","I-SET(A)" };
        static string[] text47 = { "延时（S）", "Delay (S)", "Delay (S)","Delay (S)","Delay (S)","Delay (S)","Delay (S)" };
        static string[] text48 = { "状态", "Status", "Status","Статус","Status","ステータス","상태" };

        /// <summary>
        /// text49 to text61 label the controls of userPage2; text57 and text61 hold the same words
        /// for two different buttons.
        /// </summary>
        static string[] text49 = { "自动模式", "Auto Mode", "Automatikmodus","Автоматический","Modo Automático","自動モード","자동 모드" };
        static string[] text50 = { "手动模式", "Manual Mode", "Manueller Modus","Ручной режим","Modo Manual","手動モード","수동 모드" };
        static string[] text51 = { "循环次数", "Number of Cycles", "Zyklusanzahl","Количество циклов","Número de Ciclos","サイクル数","주기 횟수" };
        static string[] text52 = { "开始序号", "Start Number", "Startnummer","Начальный номер","Número de Início","開始番号","시작 번호" };
        static string[] text53 = { "停止序号", "Stop Number", "Stopnummer","Конечный номер","Número de Parada","停止番号","중지 번호" };
        static string[] text54 = { "开始", "Start", "Starten","Старт","Iniciar","開始","시작" };
        static string[] text55 = { "暂停", "Pause", "Pause","Пауза","Pausa","一時停止","일시 중지" };
        static string[] text56 = { "继续", "Continue", "Fortsetzen","Продолжить","Continuar","継続","계속" };
        static string[] text57 = { "停止", "Stop", "Stoppen","Стоп","Parar","停止","중지" };
        static string[] text58 = { "当前序号", "Current Number", "Aktuelle Nummer","Текущий номер","Número Atual","現在の番号","현재 번호" };
        static string[] text59 = { "当前循环", "Current Cycle", "Aktueller Zyklus","Текущий цикл","Ciclo Atual","現在のサイクル","현재 주기" };
        static string[] text60 = { "单步", "Single Step", "Einzelschritt","Шаг","Passo Único","単一ステップ","단일 단계" };
        static string[] text61 = { "停止", "Stop", "Stoppen","Стоп","Parar","停止","중지" };

        /// <summary>
        /// text62 to text69 label the voltage scan block of userPage5; text68 and text69 are the
        /// two states of its run button.
        /// </summary>
        static string[] text62 = { "电压扫描", "Voltage Scan", "Spannungsscannen","Сканирование V","Varredura Tensão","電圧スキャン","전압 스캔" };
        static string[] text63 = { "输出电流", "Output Current", "Ausgangsstrom","Выходной ток","Corrente de Saída","出力電流","출력 전류" };
        static string[] text64 = { "电压开始值", "Voltage Start Value", "Spannungsstartwert","Исходное","Valor Inicial de Tensão","電圧開始値","전압 시작 값" };
        static string[] text65 = { "电压停止值", "Voltage Stop Value", "Spannungsstopwert","Завершение","Valor Final de Tensão","電圧停止値","전압 중지 값" };
        static string[] text66 = { "电压步进值", "Voltage Step Value", "Spannungsschrittweite","Шаговое","Valor do Passo de Tensão","電圧ステップ値","전압 단계 값" }; 
        static string[] text67 = { "延时", "Delay", "Verzögerung","Задержка","Atraso","遅延","지연" }; 
        static string[] text68 = { "运行", "Run", "Ausführen","Запуск","Executar","実行","실행" }; 
        static string[] text69 = { "停止", "Stop", "Stoppen","Стоп","Parar","停止","중지" };

        /// <summary>
        /// text70 to text77 mirror the previous block for the current scan, with the delay, run and
        /// stop words repeated in their own arrays.
        /// </summary>
        static string[] text70 = { "电流扫描", "Current Scan", "Stromscannen","Сканирование A","Varredura Corrente","電流スキャン","전류 스캔" };
        static string[] text71 = { "输出电压", "Output Voltage", "Ausgangsspannung","напряжение","Tensão de Saída","出力電圧","출력 전압" };
        static string[] text72 = { "电流开始值", "Current Start Value", "Stromstartwert","Исходное","Valor Inicial de Corrente","電流開始値","전류 시작 값" };
        static string[] text73 = { "电流停止值", "Current Stop Value", "Stromstopwert","Завершение","Valor Final de Corrente","電流停止値","전류 중지 값" };
        static string[] text74 = { "电流步进值", "Current Step Value", "Stromschrittweite","Шаговое","Valor do Passo de Corrente","電流ステップ値","전류 단계 값" };
        static string[] text75 = { "延时", "Delay", "Verzögerung","Задержка","Atraso","遅延","지연" };
        static string[] text76 = { "运行", "Run", "Ausführen","Запуск","Executar","実行","실행" };
        static string[] text77 = { "停止", "Stop", "Stoppen","Стоп","Parar","停止","중지" };

        /// <summary>
        /// A long instruction shown on userPage8 of form2; the quotes around the button word are
        /// escaped inside each entry.
        /// </summary>
        static string[] text78 = { "点击“BOOT”按钮，将固件放入U盘，升级完成后重启上位机", "Click the\"BOOT\" button, insert the firmware into the U disk, and restart the host computer after the upgrade is complete.", "Klicken Sie auf die Schaltfläche\"BOOT\", legen Sie die Firmware in den USB-Stick ein und starten Sie den Host-Computer nach Abschluss des Upgrades neu.", "Нажмите кнопку \"BOOT\", вставьте прошивку в USB, и перезагрузите хост-компьютер после завершения обновления.", "Clique no botão\"BOOT\", insira o firmware no pendrive e reinicie o computador após a conclusão da atualização.", "\"BOOT\"ボタンをクリックしてファームウェアをUSBに挿入し、アップグレードが完了したらホストコンピュータを再起動してください。", "\"BOOT\" 버튼을 클릭하여 펌웨어를 USB에 넣고 업그레이드가 완료되면 호스트 컴퓨터를 다시 시작하십시오." };
        static string[] text79 = { "参数设置", "Parameter Setting", "Parameter einstellen", "Настройки параметров", "Configuração de Parâmetros", "パラメータ設定", "매개 변수 설정" };
        static string[] text80 = { "语言设置", "Language Setting", "Sprache einstellen","Настройки языка","Configuração de Idioma","言語設定","언어 설정" };
        /// <summary>
        /// text81 labels the About entry on userPage6; text95 holds the same row as a separate
        /// array.
        /// </summary>
        static string[] text81 = { "关于", "About", "Über","О нас","Sobre","About","약" };
        /// <summary>
        /// text82 to text86 label the protection settings on form2's userPage12, and textRefresh
        /// assigns them to label3, label1, label2, label4 and label5 in that order.
        /// </summary>
        static string[] text82 = { "过压保护", "OVP", "OVP","OVP","OVP","OVP","OVP" };
        static string[] text83 = { "过流保护", "OCP", "OCP","OCP","OCP","OCP","OCP" };
        static string[] text84 = { "过温保护", "OTP", "OTP","OTP","OTP","OTP","OTP" };
        static string[] text85 = { "欠压保护", "LVP", "LVP","LVP","LVP","LVP","LVP" };
        static string[] text86 = { "过功率保护", "OPP", "OPP","OPP","OPP","OPP","OPP" };
        /// <summary>
        /// text87 becomes the title of form2 at the end of textRefresh.
        /// </summary>
        static string[] text87 = { "语言设置", "Language Setting", "Sprache einstellen","Настройки языка","Configuração de Idioma","言語設定","언어 설정" };

        /// <summary>
        /// text88 to text94 repeat one language name in all seven slots, so each name is shown in
        /// its own script whatever language is active.
        /// </summary>
        static string[] text88 = { "简体中文", "简体中文", "简体中文","简体中文","简体中文","简体中文","简体中文"};
        static string[] text89 = { "English", "English", "English", "English", "English", "English", "English" };
        static string[] text90 = { "Deutsch", "Deutsch", "Deutsch","Deutsch","Deutsch","Deutsch","Deutsch" };
        static string[] text91 = { "русский язык", "русский язык", "русский язык","русский язык","русский язык","русский язык","русский язык" };
        static string[] text92 = { "Português", "Português", "Português","Português","Português","Português","Português" };
        static string[] text93 = { "日本語", "日本語", "日本語","日本語","日本語","日本語","日本語" };
        static string[] text94 = { "한국어", "한국어", "한국어","한국어","한국어","한국어","한국어" };

        static string[] text95 = { "关于", "About", "Über","О нас","Sobre","About","약"};
        /// <summary>
        /// text96 to text99 fill the About page on form2's userPage9; the version and release date
        /// are appended at run time rather than stored here.
        /// </summary>
        static string[] text96 = { "FNIRSI数控电源上位机", "NORMEVIK Power supply software", "NORMEVIK Power supply software","NORMEVIK Power supply software","NORMEVIK Power supply software","NORMEVIK Power supply software","NORMEVIK Power supply software" };

        static string[] text97 = { "软件版本", "Software Version", "Softwareversion","Версия программного обеспечения","Versão do Software","ソフトウェアバージョン","소프트웨어 버전"};
        static string[] text98 = { "发布时间", "Release Time", "Veröffentlichungszeitpunkt","Время выпуска","Data de Lançamento","リリース日","출시 날짜" };
        static string[] text99 = { "版权所有：深圳市FNIRSI科技有限公司", "Copyright: Shenzhen NORMEVIK Technology Co., Ltd.", "Urheberrecht: Shenzhen NORMEVIK Technology Co., Ltd.","Авторское право: Shenzhen NORMEVIK Technology Co., Ltd.", "Copyright: Shenzhen NORMEVIK Technology Co., Ltd.", "著作権所有者:Shenzhen NORMEVIK Technology Co., Ltd.", "저작권: Shenzhen NORMEVIK Technology Co., Ltd." };

        /// <summary>
        /// text100 to text110 are message texts; the protection messages state in each language
        /// that the output was disconnected, unlike the short labels above.
        /// </summary>
        static string[] text100 = { "未连接设备", "Unconnected Device", "Nicht verbundenes Gerät","Не подключенное устройство","Dispositivo Não Conectado","未接続デバイス","연결되지 않은 장치"};
        static string[] text101 = { "确定", "OK", "OK","OK","Confirmar","確認","확인" };

        static string[] text102 = { "连接失败", "Connection failed.", "Verbindungsfehler.","Ошибка подключения.", "Falha na conexão.", "接続に失敗しました。", "연결 실패." };
        static string[] text103 = { "自动扫描运行中", "Auto scan in progress.", "Automatischer Scan läuft.","Автоматическое сканирование запущено.", "Auto-scan em andamento.", "自動スキャン実行中。", "자동 스캔 진행 중." };
        static string[] text104 = { "电压扫描运行中", "Voltage scan in progress.", "Spannungsscan läuft.","Сканирование напряжения выполняется.", "Scan de tensão em andamento.", "電圧スキャン実行中。", "전압 스캔 진행 중." };
        static string[] text105 = { "电流扫描运行中", "Current scan in progress.", "Stromscan läuft.","Сканирование тока выполняется.", "Scan de corrente em andamento.", "電流スキャン実行中。", "전류 스캔 진행 중." };
        static string[] text106 = { "过压保护，已断开输出", "Overvoltage protection, output disconnected.", "Überspannungsschutz, Ausgang getrennt.","Защита от перенапряжения, отключен вывод.", "Proteção contra sobretensão, saída desconectada.", "過電圧保護、出力切断済み。", "과전압 보호, 출력 중단됨." };
        static string[] text107 = { "欠压保护，已断开输出", "Undervoltage protection, output disconnected.", "Unterspannungsschutz, Ausgang getrennt.","Защита от недостаточного напряжения, отключен вывод.", "Proteção contra subtensão, saída desconectada.", "低電圧保護、出力切断済み。", "저전압 보호, 출력 중단됨." };
        static string[] text108 = { "过流保护，已断开输出", "Overcurrent protection, output disconnected.", "Überstromschutz, Ausgang getrennt.","Защита от перегрузки тока, отключен вывод.", "Proteção contra sobrecorrente, saída desconectada.", "過電流保護、出力切断済み。", "과전류 보호, 출력 중단됨." };
        static string[] text109 = { "过温保护，已断开输出", "Overtemperature protection, output disconnected.", "Überhitzungsschutz, Ausgang getrennt.","Защита от перегрева, отключен вывод.", "Proteção contra superaquecimento, saída desconectada.", "過温度保護、出力切断済み。","과온보호, 출력 중단됨." };
        static string[] text110 = { "过功率保护，已断开输出", "Overpower protection, output disconnected.", "Überlastschutz, Ausgang getrennt.","Защита от избыточной мощности, отключен вывод.", "Proteção contra sobrecarga, saída desconectada.", "過大電力保護、出力切断済み。", "과전력 보호, 출력 중단됨." };

      /// <summary>
      /// Duplicates of text42 and text43, used for the switch button userButton19 on userPage3.
      /// </summary>
      static string[] text111 = { "开启", "Open", "Öffnen","Открыть","Abrir","オン","열기" };
        static string[] text112 = { "关闭", "Close", "Schließen","Закрыть","Fechar","オフ","닫기" };

        
        /// <summary>
        /// text113 is the second caption of the record button on userPage13, paired with text5.
        /// </summary>
        static string[] text113 = { "停止记录", "Stop", "Stop","Стоп","Parar","停止","중지 "};
        static string[] text114 = { "固件升级", "Firmware Upgrade", "Firmware-Upgrade","Обновление прошивки","Atualização de Firmware","ファームウェアのアップグレード ","펌웨어 업그레이드" };
        static string[] text115 = { "提示", "Prompt", "Hinweis","Подсказка","Prompt","プロンプト ","프롬프트 " };

        /// <summary>
        /// text116 to text121 name recorded quantities; several entries end with a trailing space,
        /// which becomes part of the returned text.
        /// </summary>
        static string[] text116 = { "记录时间", "Record Time", "Zeit aufzeichnen","Записать время","Registrar Tempo","時間を記録する","시간 기록 " };
        static string[] text117 = { "输出电压", "Output Voltage", "Ausgangsspannung","Напряжение на выходе ","Tensão de Saída","出力電圧","출력 전압 " };
        static string[] text118 = { "输出电流", "Output Current", "Ausgangsstrom","Ток на выходе ","Corrente de Saída","出力電流","출력 전류 " };
        static string[] text119 = { "开关状态", "Switch Status", "Schalterzustand","Состояние выключателя","Estado do Interruptor","スイッチの状態","스위치 상태 "};
        static string[] text120 = { "输出模式", "Output Mode", "Ausgangsmodus","Режим вывода ","Modo de Saída","出力モード","출력 모드 " };
        static string[] text121 = { "运行状态", "Operating Status", "Betriebszustand","Рабочее состояние","Estado de Operação","動作状態","운영 상태 " };
        static string[] text122 = { "保存成功", "Save Successful", "Speichern erfolgreich","Сохранено успешно ","Salvo com Sucesso","保存成功","저장 성공" };
        static string[] text123 = { "保存失败", "Save Failed", "Speichern fehlgeschlagen","Сбой сохранения ","Falha ao Salvar","保存失敗","저장 실패 " };
        static string[] text124 = { "连接成功", "Connection Successful", "Verbindung erfolgreich","Успешное подключение ","Conexão Bem-Sucedida","接続成功","연결 성공 " };

        /// <summary>
        /// text125 and text126 caption the two buttons on form2's userPage10; text128 and text129
        /// repeat the same words.
        /// </summary>
        static string[] text125 = { "启动", "Start", "Starten","Запустить","Iniciar","スタート","시작 " };
        static string[] text126 = { "保存", "Save", "Speichern","Сохранить ","Salvar","保存","저장 " };
        /// <summary>
        /// text127 is the second caption of the firmware page button whose first caption is the
        /// fixed word BOOT.
        /// </summary>
        static string[] text127 = { "重启", "Restart", "Neustart","Перезапуск ","Reiniciar","再起動 ","다시 시작" };

        static string[] text128 = { "启动", "Start", "Starten","Запустить","Iniciar","スタート","시작 " };
        static string[] text129 = { "保存", "Save", "Speichern","Сохранить ","Salvar","保存","저장 " };

        static string[] text130 = { "输出正常", "Normal Output", "Normale Ausgabe","Нормальный вывод","Saída Normal","正常な出力","정상 출력" };


        /// <summary>
        /// Each TextN getter returns the entry of textN at index (int)languageMode. It reads
        /// through the property, so its value follows whatever is in _languageMode at the moment of
        /// the call, and a value outside 0 to 6 throws IndexOutOfRangeException. For example, with
        /// a mode whose number is 1, Text6 returns "Output Voltage".
        /// </summary>
        public static string Text1 { get { return text1[(int)languageMode]; } }
        public static string Text2 { get { return text2[(int)languageMode]; } }
        public static string Text3 { get { return text3[(int)languageMode]; } }
        public static string Text4 { get { return text4[(int)languageMode]; } }
        public static string Text5 { get { return text5[(int)languageMode]; } }
        public static string Text6 { get { return text6[(int)languageMode]; } }
        public static string Text7 { get { return text7[(int)languageMode]; } }
        public static string Text8 { get { return text8[(int)languageMode]; } }
        public static string Text9 { get { return text9[(int)languageMode]; } }
        public static string Text10 { get { return text10[(int)languageMode]; } }
        public static string Text11 { get { return text11[(int)languageMode]; } }
        public static string Text12 { get { return text12[(int)languageMode]; } }
        public static string Text13 { get { return text13[(int)languageMode]; } }
        public static string Text14 { get { return text14[(int)languageMode]; } }
        public static string Text15 { get { return text15[(int)languageMode]; } }
        public static string Text16 { get { return text16[(int)languageMode]; } }
        public static string Text17 { get { return text17[(int)languageMode]; } }
        public static string Text18 { get { return text18[(int)languageMode]; } }
        public static string Text19 { get { return text19[(int)languageMode]; } }
        public static string Text20 { get { return text20[(int)languageMode]; } }
        public static string Text21 { get { return text21[(int)languageMode]; } }
        public static string Text22 { get { return text22[(int)languageMode]; } }
        public static string Text23 { get { return text23[(int)languageMode]; } }
        public static string Text24 { get { return text24[(int)languageMode]; } }
        public static string Text25 { get { return text25[(int)languageMode]; } }
        public static string Text26 { get { return text26[(int)languageMode]; } }
        public static string Text27 { get { return text27[(int)languageMode]; } }
        public static string Text28 { get { return text28[(int)languageMode]; } }
        public static string Text29 { get { return text29[(int)languageMode]; } }
        public static string Text30 { get { return text30[(int)languageMode]; } }
        public static string Text31 { get { return text31[(int)languageMode]; } }
        public static string Text32 { get { return text32[(int)languageMode]; } }
        public static string Text33 { get { return text33[(int)languageMode]; } }
        /// <summary>
        /// The getters keep no cache, so any text read again after a language change already comes
        /// from the new column, including texts that textRefresh does not assign.
        /// </summary>
        public static string Text34 { get { return text34[(int)languageMode]; } }
        public static string Text35 { get { return text35[(int)languageMode]; } }
        public static string Text36 { get { return text36[(int)languageMode]; } }
        public static string Text37 { get { return text37[(int)languageMode]; } }
        public static string Text38 { get { return text38[(int)languageMode]; } }
        public static string Text39 { get { return text39[(int)languageMode]; } }
        public static string Text40 { get { return text40[(int)languageMode]; } }
        public static string Text41 { get { return text41[(int)languageMode]; } }
        public static string Text42 { get { return text42[(int)languageMode]; } }
        public static string Text43 { get { return text43[(int)languageMode]; } }
        public static string Text44 { get { return text44[(int)languageMode]; } }
        public static string Text45 { get { return text45[(int)languageMode]; } }
        public static string Text46 { get { return text46[(int)languageMode]; } }
        public static string Text47 { get { return text47[(int)languageMode]; } }
        public static string Text48 { get { return text48[(int)languageMode]; } }
        public static string Text49 { get { return text49[(int)languageMode]; } }
        public static string Text50 { get { return text50[(int)languageMode]; } }
        public static string Text51 { get { return text51[(int)languageMode]; } }
        public static string Text52 { get { return text52[(int)languageMode]; } }
        public static string Text53 { get { return text53[(int)languageMode]; } }
        public static string Text54 { get { return text54[(int)languageMode]; } }
        public static string Text55 { get { return text55[(int)languageMode]; } }
        public static string Text56 { get { return text56[(int)languageMode]; } }
        public static string Text57 { get { return text57[(int)languageMode]; } }
        public static string Text58 { get { return text58[(int)languageMode]; } }
        public static string Text59 { get { return text59[(int)languageMode]; } }
        public static string Text60 { get { return text60[(int)languageMode]; } }
        public static string Text61 { get { return text61[(int)languageMode]; } }
        public static string Text62 { get { return text62[(int)languageMode]; } }
        public static string Text63 { get { return text63[(int)languageMode]; } }
        public static string Text64 { get { return text64[(int)languageMode]; } }
        public static string Text65 { get { return text65[(int)languageMode]; } }
        public static string Text66 { get { return text66[(int)languageMode]; } }
        public static string Text67 { get { return text67[(int)languageMode]; } }
        public static string Text68 { get { return text68[(int)languageMode]; } }
        public static string Text69 { get { return text69[(int)languageMode]; } }
        public static string Text70 { get { return text70[(int)languageMode]; } }
        public static string Text71 { get { return text71[(int)languageMode]; } }
        public static string Text72 { get { return text72[(int)languageMode]; } }
        public static string Text73 { get { return text73[(int)languageMode]; } }
        public static string Text74 { get { return text74[(int)languageMode]; } }
        public static string Text75 { get { return text75[(int)languageMode]; } }
        public static string Text76 { get { return text76[(int)languageMode]; } }
        public static string Text77 { get { return text77[(int)languageMode]; } }
        public static string Text78 { get { return text78[(int)languageMode]; } }
        public static string Text79 { get { return text79[(int)languageMode]; } }
        public static string Text80 { get { return text80[(int)languageMode]; } }
        public static string Text81 { get { return text81[(int)languageMode]; } }
        public static string Text82 { get { return text82[(int)languageMode]; } }
        public static string Text83 { get { return text83[(int)languageMode]; } }
        public static string Text84 { get { return text84[(int)languageMode]; } }
        public static string Text85 { get { return text85[(int)languageMode]; } }
        public static string Text86 { get { return text86[(int)languageMode]; } }
        public static string Text87 { get { return text87[(int)languageMode]; } }
        public static string Text88 { get { return text88[(int)languageMode]; } }
        public static string Text89 { get { return text89[(int)languageMode]; } }
        public static string Text90 { get { return text90[(int)languageMode]; } }
        public static string Text91 { get { return text91[(int)languageMode]; } }
        public static string Text92 { get { return text92[(int)languageMode]; } }
        public static string Text93 { get { return text93[(int)languageMode]; } }
        public static string Text94 { get { return text94[(int)languageMode]; } }
        public static string Text95 { get { return text95[(int)languageMode]; } }
        public static string Text96 { get { return text96[(int)languageMode]; } }
        public static string Text97 { get { return text97[(int)languageMode]; } }
        public static string Text98 { get { return text98[(int)languageMode]; } }
        public static string Text99 { get { return text99[(int)languageMode]; } }
        public static string Text100 { get { return text100[(int)languageMode]; } }
        public static string Text101 { get { return text101[(int)languageMode]; } }
        public static string Text102 { get { return text102[(int)languageMode]; } }
        public static string Text103 { get { return text103[(int)languageMode]; } }
        public static string Text104 { get { return text104[(int)languageMode]; } }
        public static string Text105 { get { return text105[(int)languageMode]; } }
        public static string Text106 { get { return text106[(int)languageMode]; } }
        public static string Text107 { get { return text107[(int)languageMode]; } }
        public static string Text108 { get { return text108[(int)languageMode]; } }
        public static string Text109 { get { return text109[(int)languageMode]; } }
        public static string Text110 { get { return text110[(int)languageMode]; } }
        public static string Text111 { get { return text111[(int)languageMode]; } }
        public static string Text112 { get { return text112[(int)languageMode]; } }
        public static string Text113 { get { return text113[(int)languageMode]; } }
        public static string Text114 { get { return text114[(int)languageMode]; } }
        public static string Text115 { get { return text115[(int)languageMode]; } }
        public static string Text116 { get { return text116[(int)languageMode]; } }
        public static string Text117 { get { return text117[(int)languageMode]; } }
        public static string Text118 { get { return text118[(int)languageMode]; } }
        public static string Text119 { get { return text119[(int)languageMode]; } }
        public static string Text120 { get { return text120[(int)languageMode]; } }
        public static string Text121 { get { return text121[(int)languageMode]; } }
        public static string Text122 { get { return text122[(int)languageMode]; } }
        public static string Text123 { get { return text123[(int)languageMode]; } }
        public static string Text124 { get { return text124[(int)languageMode]; } }
        public static string Text125 { get { return text125[(int)languageMode]; } }
        public static string Text126 { get { return text126[(int)languageMode]; } }
        public static string Text127 { get { return text127[(int)languageMode]; } }
        public static string Text128 { get { return text128[(int)languageMode]; } }
        public static string Text129 { get { return text129[(int)languageMode]; } }
        /// <summary>
        /// Adding a text means adding both a seven-entry array and a getter here, plus an
        /// assignment in textRefresh if a control should follow language changes.
        /// </summary>
        public static string Text130 { get { return text130[(int)languageMode]; } }


        /// <summary>
        /// This is the backing field of languageMode and the program's only language state. It
        /// starts as ZH_CN, and the initializer does not run the setter, so no font change or
        /// refresh happens until languageMode is first assigned. Writing this public field directly
        /// changes what every TextN returns but skips setActivate, the font switch and textRefresh.
        /// </summary>
        public static LanguageMode _languageMode = LanguageMode.ZH_CN;
        /// <summary>
        /// Rewrites every language-dependent caption on both forms from the current TextN values.
        /// It dereferences Class1.form1, Class1.form2 and their pages on every line, so both forms
        /// must exist before it runs. Otherwise a NullReferenceException stops it partway, leaving
        /// earlier controls in the new language and later ones in the old.
        /// </summary>
        public static void textRefresh()
        {
            Class1.form1.label7.Text = Text1;
            Class1.form1.label2.Text = Text2;
            Class1.form1.label3.Text = Text3;
            Class1.form1.label4.Text = Text4;

            // Two-state buttons take one caption per state through setUserButtonText instead of a
            // single ButtonText.
            setUserButtonText(Class1.form1.userPage13.userButton15, Text5,Text113);
            Class1.form1.userPage13.label5.Text = Text6;
            Class1.form1.userPage13.label6.Text = Text7;
            Class1.form1.userPage13.label8.Text = Text8;

            Class1.form1.userPage1.label1.Text = Text9;
            Class1.form1.userPage1.label4.Text = Text10;
            // Joins the limit word with the voltage limit in two decimals: with Data37 at 30 and
            // English active, the label reads "Upper Limit 30.00V". The decimal separator follows
            // the thread's current culture.
            Class1.form1.userPage1.label2.Text = Text11+" "+SerialData.Data37.ToString("F2")+"V";
            // The current limit uses three decimals, so Data38 at 5.1 gives "Upper Limit 5.100A"
            // in English.
            Class1.form1.userPage1.label3.Text = Text11 + " " + SerialData.Data38.ToString("F3") + "A";

            Class1.form1.userPage3.userControl21.Title = Text12;
            // The six group buttons get the same word followed by their number, 1 to 6.
            Class1.form1.userPage3.userButton11.ButtonText = Text13 + "1";
            Class1.form1.userPage3.userButton12.ButtonText = Text13 + "2";
            Class1.form1.userPage3.userButton13.ButtonText = Text13 + "3";
            Class1.form1.userPage3.userButton14.ButtonText = Text13 + "4";
            Class1.form1.userPage3.userButton15.ButtonText = Text13 + "5";
            Class1.form1.userPage3.userButton16.ButtonText = Text13 + "6";

            Class1.form1.userPage3.userControl22.Title = Text14;
            Class1.form1.userPage3.label3.Text = Text15;
            Class1.form1.userPage3.label1.Text = Text16;
            Class1.form1.userPage3.label2.Text = Text17;

            Class1.form1.userPage3.userControl23.Title = Text18;

            Class1.form1.userPage4.userControl24.Title = Text19;
            Class1.form1.userPage4.label3.Text = Text20;
            Class1.form1.userPage4.label5.Text = Text21;
            Class1.form1.userPage4.label6.Text = Text22;
            Class1.form1.userPage4.label4.Text = Text23;
            Class1.form1.userPage4.label7.Text = Text24;
            Class1.form1.userPage4.label8.Text = Text25;
            setUserButtonText(Class1.form1.userPage4.userButton21, Text26,Text27);

            Class1.form1.userPage4.userControl25.Title = Text28;
            Class1.form1.userPage4.label9.Text = Text29;
            Class1.form1.userPage4.label10.Text = Text30;
            Class1.form1.userPage4.label11.Text = Text31;
            Class1.form1.userPage4.label12.Text = Text32;
            Class1.form1.userPage4.label13.Text = Text33;
            // Assigning each value to itself leaves the numbers unchanged; any effect lies in what
            // the assignment itself runs, and here that happens after the userPage4 labels have
            // taken the new language.
            SerialData.Data31 = SerialData.Data31;
            SerialData.Data32 = SerialData.Data32;
            setUserButtonText(Class1.form1.userPage4.userButton22, Text42, Text43);

            // Headers are set by column index, so dataGridView1 must have at least five columns;
            // otherwise the column indexer throws before the rest of the refresh runs.
            Class1.form1.userPage2.dataGridView1.Columns[0].HeaderText = Text44;
            Class1.form1.userPage2.dataGridView1.Columns[1].HeaderText = Text45;
            Class1.form1.userPage2.dataGridView1.Columns[2].HeaderText = Text46;
            Class1.form1.userPage2.dataGridView1.Columns[3].HeaderText = Text47;
            Class1.form1.userPage2.dataGridView1.Columns[4].HeaderText = Text48;

            Class1.form1.userPage2.userButton14.ButtonText = Text49;
            Class1.form1.userPage2.userButton15.ButtonText = Text50;
            Class1.form1.userPage2.label3.Text = Text51;
            Class1.form1.userPage2.label1.Text = Text52;
            Class1.form1.userPage2.label2.Text = Text53;
            Class1.form1.userPage2.userButton16.ButtonText = Text54;
            Class1.form1.userPage2.userButton17.ButtonText = Text55;
            Class1.form1.userPage2.userButton18.ButtonText = Text56;
            Class1.form1.userPage2.userButton19.ButtonText = Text57;
            Class1.form1.userPage2.label4.Text = Text58;
            Class1.form1.userPage2.label5.Text = Text59;
            Class1.form1.userPage2.userButton112.ButtonText = Text60;
            Class1.form1.userPage2.userButton111.ButtonText = Text61;

            // userPage5 carries two parallel blocks, voltage scan then current scan, each with
            // five labels and a two-state run button.
            Class1.form1.userPage5.userControl21.Title = Text62;
            Class1.form1.userPage5.label3.Text = Text63;
            Class1.form1.userPage5.label1.Text = Text64;
            Class1.form1.userPage5.label4.Text = Text65;
            Class1.form1.userPage5.label2.Text = Text66;
            Class1.form1.userPage5.label5.Text = Text67;
            setUserButtonText(Class1.form1.userPage5.userButton22, Text68, Text69);

            Class1.form1.userPage5.userControl22.Title = Text70;
            Class1.form1.userPage5.label10.Text = Text71;
            Class1.form1.userPage5.label9.Text = Text72;
            Class1.form1.userPage5.label8.Text = Text73;
            Class1.form1.userPage5.label7.Text = Text74;
            Class1.form1.userPage5.label6.Text = Text75;
            setUserButtonText(Class1.form1.userPage5.userButton21, Text76, Text77);

            // From here on, texts also go to pages of form2, mixed with the remaining pages of
            // form1.
            Class1.form2.userPage8.label1.Text = Text78;
            Class1.form1.userPage6.label1.Text = Text79;
            Class1.form1.userPage6.label2.Text = Text80;
            Class1.form1.userPage6.label3.Text = Text81;
            // Label order differs from text order: label3 gets the OVP row, label1 OCP, label2
            // OTP.
            Class1.form2.userPage12.label3.Text = Text82;
            Class1.form2.userPage12.label1.Text = Text83;
            Class1.form2.userPage12.label2.Text = Text84;
            Class1.form2.userPage12.label4.Text = Text85;
            Class1.form2.userPage12.label5.Text = Text86;

            Class1.form2.userPage9.label1.Text = Text96;
            // The version and release date come from Class1 and are appended after a space, so
            // only the leading word changes with the language.
            Class1.form2.userPage9.label2.Text = Text97 + " "+ Class1.version;
            Class1.form2.userPage9.label3.Text = Text98+" "+Class1.releaseDate;
            Class1.form2.userPage9.label4.Text = Text99;

            Class1.form2.userPage7.userButton11.ButtonText = Text101;
            setUserButtonText(Class1.form1.userPage3.userButton19, Text111, Text112);

            // The first caption is the literal BOOT in every language; only the second follows the
            // language.
            setUserButtonText(Class1.form2.userPage8.userButton12, "BOOT", Text127);

            Class1.form2.userPage10.userButton11.ButtonText = Text125;
            Class1.form2.userPage10.userButton12.ButtonText = Text126;

            Class1.form1.userPage4.setInfo("");
            Class1.form2.setTitle(Text87);
        }
        /// <summary>
        /// Changing the language goes through this setter. It runs fully even when the new value
        /// equals the current one, so setting the same language again re-runs setActivate and
        /// textRefresh but changes no font.
        /// </summary>
        public static LanguageMode languageMode
        {
            set
            {
                // Marks the chosen entry on userPage11 using the numeric language value, before
                // the stored mode changes.
                Class1.form2.userPage11.setActivate((int)value);
                // Both font checks compare the stored old mode with the new value, so they must
                // run before _languageMode is overwritten. Switching between two languages that
                // are both not RU changes no font. For example, ZH_CN to RU passes only the second
                // check, and RU to ZH_CN only this one.
                if(_languageMode==LanguageMode.RU&& value!= LanguageMode.RU)//表示从俄文换到俄文外的语言
                {
                    setFonts("黑体");
                }
                if (_languageMode !=LanguageMode.RU && value == LanguageMode.RU)//表示从俄文外的语言换到俄文
                {
                    setFonts("Arial Narrow");
                }

                

                // Stored before textRefresh because every TextN getter reads the mode through the
                // property; refreshing first would write the old language's texts.
                _languageMode = value;
                textRefresh();
            }
            get { return _languageMode; }
        }

        /// <summary>
        /// Applies one font family to form1, form2 and every page listed in form2.pages; a page
        /// that is also inside form2's control tree is visited twice, which only sets the same font
        /// again.
        /// </summary>
        static void setFonts(string fontName)
        {
            setFont(Class1.form1, fontName);
            setFont(Class1.form2, fontName);
            // The pages collection is walked in addition to form2's Controls, so listed pages also
            // receive the font when they are not children of form2 at that moment.
            foreach (Control c in Class1.form2.pages)
            {
                setFont(c, fontName);
            }
        }


        /// <summary>
        /// Walks the control tree under cons depth first and replaces the font family of labels,
        /// buttons and data grid headers, keeping each font's size, style and unit. For example, a
        /// 10.5 point bold label switched to "Arial Narrow" stays 10.5 point bold.
        /// </summary>
        static void setFont(Control cons,string fontName)
        {
            // A control whose Name is exactly "UserPage11" is left alone together with everything
            // inside it. The check is on the control passed in, so it also stops the recursion
            // when a child with that name is reached. The comparison is case-sensitive.
            if (cons.Name == "UserPage11") return;
            foreach (Control c in cons.Controls)
            {
                // For a grid, only the column header style is changed; cell fonts keep their
                // family.
                if (c is DataGridView)
                {
                    DataGridView a = (DataGridView)c;
                    Font f = a.ColumnHeadersDefaultCellStyle.Font;
                    a.ColumnHeadersDefaultCellStyle.Font = new Font(fontName, f.Size, f.Style, f.Unit);
                }
                // Controls that are neither Label nor Button keep their own font, but their
                // children are still searched below.
                if(c is Label||c is Button)
                {
                    c.Font = new Font(fontName, c.Font.Size, c.Font.Style, c.Font.Unit);
                }
                // Recursion only descends into controls that have children, so its depth follows
                // the nesting of the form.
                if (c.Controls.Count > 0)
                    setFont(c,fontName);
            }
        }

        /// <summary>
        /// Sets both captions of a two-state button: ButtonText receives text and ButtonText1
        /// receives text1. Only UserButton1 and UserButton2 are handled; any other control passed
        /// in is left unchanged without an error.
        /// </summary>
        static void setUserButtonText(Control con,string text,string text1)
        {
            if(con is UserButton1)
            {
                UserButton1 a = (UserButton1)con;
                a.ButtonText = text;
                a.ButtonText1 = text1;
                // Status is written back with its own value after both captions change, so the
                // state stays the same and only what the assignment runs is repeated with the new
                // texts.
                a.Status = a.Status;
            }
            else
            {
                // UserButton2 gets the same three steps in its own branch, because each cast needs
                // its own type to reach ButtonText, ButtonText1 and Status.
                if (con is UserButton2)
                {
                    UserButton2 a = (UserButton2)con;
                    a.ButtonText = text;
                    a.ButtonText1 = text1;
                    a.Status = a.Status;
                }
            }
        }
    }
}
