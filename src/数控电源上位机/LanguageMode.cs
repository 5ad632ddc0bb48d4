/*
 * Lists the interface languages as numbered codes, starting at zero for Chinese.
 */
namespace 数控电源上位机
{
    public enum LanguageMode
    {
        ZH_CN = 0,
        EN = 1,
        DE = 2,
        RU = 3,
        PT = 4,
        JP = 5,
        KO = 6
    }
}
