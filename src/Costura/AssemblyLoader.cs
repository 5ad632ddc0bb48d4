/*
 * Loads referenced assemblies that the runtime cannot find from manifest resources embedded in
 * this assembly. Attach subscribes ResolveAssembly to the current AppDomain's AssemblyResolve
 * event. Each resolve first checks a cache of names that failed before, then reuses an already
 * loaded assembly with the same name and culture. Failing that, it maps a lowercase key to a
 * resource name through static tables filled by the static constructor, and loads the bytes, with
 * symbols when an entry exists. Resources ending in ".compressed" are inflated with Deflate into
 * memory first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Threading;

namespace Costura
{
    internal static class AssemblyLoader
    {
        /// <summary>
        /// Serializes access to nullCache, since AssemblyResolve callbacks can run on several
        /// threads at once.
        /// </summary>
        static object nullCacheLock = new object();
        /// <summary>
        /// Keys are full requested names (e.Name) whose embedded lookup found nothing; only key
        /// presence is checked, and the bool value is never read.
        /// </summary>
        static Dictionary<string, bool> nullCache = new Dictionary<string, bool>();

        /// <summary>
        /// Keys are lowercase simple names, prefixed with "culture." for satellite assemblies, and
        /// values are manifest resource names. symbolNames uses the same keys for symbol files.
        /// </summary>
        static Dictionary<string, string> assemblyNames = new Dictionary<string, string>();
        static Dictionary<string, string> symbolNames = new Dictionary<string, string>();

        /// <summary>
        /// Maps a null culture to "" so two culture-less names compare equal.
        /// </summary>
        static string CultureToString(System.Globalization.CultureInfo culture)
        {
            if (culture == null)
            {
                return "";
            }
            return culture.Name;
        }

        /// <summary>
        /// Version and public key token are ignored. The first loaded assembly whose simple name
        /// and culture both match case-insensitively is returned.
        /// </summary>
        static Assembly ReadExistingAssembly(AssemblyName name)
        {
            AppDomain currentDomain = AppDomain.CurrentDomain;
            Assembly[] assemblies = currentDomain.GetAssemblies();

            foreach (Assembly assembly in assemblies)
            {
                AssemblyName assemblyName = assembly.GetName();

                if (string.Equals(assemblyName.Name, name.Name, StringComparison.InvariantCultureIgnoreCase) &&
                    string.Equals(CultureToString(assemblyName.CultureInfo), CultureToString(name.CultureInfo), StringComparison.InvariantCultureIgnoreCase))
                {
                    return assembly;
                }
            }

            return null;
        }

        /// <summary>
        /// Copies in 81920-byte chunks until Read returns 0, which marks the end of the source.
        /// </summary>
        static void CopyTo(Stream source, Stream destination)
        {
            var buffer = new byte[81920];
            int read;

            while ((read = source.Read(buffer, 0, buffer.Length)) != 0)
            {
                destination.Write(buffer, 0, read);
            }
        }
        
        /// <summary>
        /// A compressed resource is fully inflated into a MemoryStream that the caller owns,
        /// rewound to 0 so that Length and reading from the start work. The resource and deflate
        /// streams are disposed before returning. Other names return the raw resource stream.
        /// </summary>
        static Stream LoadStream(string fullName)
        {
            var executingAssembly = Assembly.GetExecutingAssembly();

            if (fullName.EndsWith(".compressed"))
            {
                using (var manifestResourceStream = executingAssembly.GetManifestResourceStream(fullName))
                using (var decompressionStream = new DeflateStream(manifestResourceStream, CompressionMode.Decompress))
                {
                    var memoryStream = new MemoryStream();
                    CopyTo(decompressionStream, memoryStream);
                    memoryStream.Position = 0;

                    return memoryStream;
                }
            }

            return executingAssembly.GetManifestResourceStream(fullName);
        }

        /// <summary>
        /// A null return means the key is not mapped, which callers treat as not embedded.
        /// </summary>
        static Stream LoadStream(Dictionary<string, string> resourceNames, string name)
        {
            string resourceName;
            if (resourceNames.TryGetValue(name, out resourceName))
            {
                return LoadStream(resourceName);
            }
            return null;
        }

        static byte[] ReadStream(Stream stream)
        {
            var buffer = new byte[stream.Length];
            stream.Read(buffer, 0, buffer.Length);
            return buffer;
        }

        [SuppressMessage("Microsoft.Reliability", "CA2001:AvoidCallingProblematicMethods", MessageId = "System.Reflection.Assembly.Load", Justification = "We are actually resolving assemblies of any supported platform")]
        static Assembly ReadFromEmbeddedResources(Dictionary<string, string> assemblyNames, Dictionary<string, string> symbolNames, AssemblyName requestedAssemblyName)
        {
            // For example, a request for "Foo" with culture "de" builds the key "de.foo", and a
            // neutral "Foo" builds "foo".
            var assemblyName = requestedAssemblyName.Name.ToLowerInvariant();
            if (requestedAssemblyName.CultureInfo != null && !string.IsNullOrEmpty(requestedAssemblyName.CultureInfo.Name))
            {
                assemblyName = requestedAssemblyName.CultureInfo.Name + "." + assemblyName;
            }

            byte[] assemblyBytes;
            using (var stream = LoadStream(assemblyNames, assemblyName))
            {
                if (stream == null)
                {
                    return null;
                }
                assemblyBytes = ReadStream(stream);
            }

            // Symbols are optional. A null stream from a missing entry is allowed in a using
            // block, and the code then falls through to loading without symbols.
            using (var stream = LoadStream(symbolNames, assemblyName))
            {
                if (stream != null)
                {
                    var symbolBytes = ReadStream(stream);
                    return Assembly.Load(assemblyBytes, symbolBytes);
                }
            }

            return Assembly.Load(assemblyBytes);
        }

        public static Assembly ResolveAssembly(object sender, ResolveEventArgs e)
        {
            lock (nullCacheLock)
            {
                // Skips every lookup for a name already known to be missing.
                if (nullCache.ContainsKey(e.Name))
                {
                    return null;
                }
            }

            var requestedAssemblyName = new AssemblyName(e.Name);

            var existingAssembly = ReadExistingAssembly(requestedAssemblyName);
            if (existingAssembly != null)
            {
                return existingAssembly;
            }

            var assembly = ReadFromEmbeddedResources(assemblyNames, symbolNames, requestedAssemblyName);
            if (assembly == null)
            {
                // The name is cached before the retargetable fallback runs, so later requests for
                // it return null even if that load succeeds.
                lock (nullCacheLock)
                {
                    nullCache[e.Name] = true;
                }

                // The requested assembly has been explicitly set to be loaded as retargetable
                if ((requestedAssemblyName.Flags & AssemblyNameFlags.Retargetable) != 0)
                {
                    assembly = Assembly.Load(requestedAssemblyName);
                }
            }

            return assembly;
        }

        /// <summary>
        /// Holds 0 until the first Attach sets it to 1.
        /// </summary>
        static int isAttached;

        /// <summary>
        /// Fills the lookup tables before any member runs. Only the "costura" key also has a symbol
        /// resource.
        /// </summary>
        static AssemblyLoader()
        {
            assemblyNames.Add("costura", "costura.costura.dll.compressed");
            symbolNames.Add("costura", "costura.costura.pdb.compressed");
            assemblyNames.Add("epplus", "costura.epplus.dll.compressed");
            assemblyNames.Add("epplus.interfaces", "costura.epplus.interfaces.dll.compressed");
            assemblyNames.Add("epplus.system.drawing", "costura.epplus.system.drawing.dll.compressed");
            assemblyNames.Add("microsoft.io.recyclablememorystream", "costura.microsoft.io.recyclablememorystream.dll.compressed");
            assemblyNames.Add("newtonsoft.json", "costura.newtonsoft.json.dll.compressed");
            assemblyNames.Add("system.buffers", "costura.system.buffers.dll.compressed");
            assemblyNames.Add("system.componentmodel.annotations", "costura.system.componentmodel.annotations.dll.compressed");
            assemblyNames.Add("system.diagnostics.diagnosticsource", "costura.system.diagnostics.diagnosticsource.dll.compressed");
            assemblyNames.Add("system.memory", "costura.system.memory.dll.compressed");
            assemblyNames.Add("system.numerics.vectors", "costura.system.numerics.vectors.dll.compressed");
            assemblyNames.Add("system.runtime.compilerservices.unsafe", "costura.system.runtime.compilerservices.unsafe.dll.compressed");
        }

        public static void Attach()
        {
            // Exchange lets exactly one caller see 0 and subscribe, so the handler is never added
            // twice.
            if (Interlocked.Exchange(ref isAttached, 1) == 1)
            {
                return;
            }

            AppDomain currentDomain = AppDomain.CurrentDomain;
            currentDomain.AssemblyResolve += ResolveAssembly;
        }
    }
}
