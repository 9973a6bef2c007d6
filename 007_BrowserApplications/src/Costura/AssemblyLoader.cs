#pragma warning disable 1591

namespace Costura
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Threading;
    using System.Collections.Generic;

    static class AssemblyLoader
    {
        static object nullCacheLock;

        static Dictionary<string, bool> nullCache;
        static Dictionary<string, string> assemblyNames;
        static Dictionary<string, string> symbolNames;

        static string CultureToString(global::System.Globalization.CultureInfo culture)
        {
            if (culture == null)
                return "";

            return culture.Name;
        }

        static Assembly ReadExistingAssembly(AssemblyName name)
        {
            var currentDomain = AppDomain.CurrentDomain;

            var assemblies = currentDomain.GetAssemblies();

            foreach (var assembly in assemblies)
            {
                var assemblyName = assembly.GetName();

                if (string.Equals(assemblyName.Name, name.Name, StringComparison.InvariantCultureIgnoreCase)
                    && string.Equals(CultureToString(assemblyName.CultureInfo), CultureToString(name.CultureInfo), StringComparison.InvariantCultureIgnoreCase)
                )
                {
                    return assembly;
                }
            }

            return null;
        }

#if !NET4
        static void CopyTo(Stream source, Stream destination)
        {
            var buffer = new byte[81920];
            int read;
            while ((read = source.Read(buffer, 0, buffer.Length)) != 0)
            {
                destination.Write(buffer, 0, read);
            }
        }
#endif

        static Stream LoadStream(string fullName)
        {
            var executingAssembly = Assembly.GetExecutingAssembly();
            if (fullName.EndsWith(".compressed"))
            {
                using (var gzipStream = executingAssembly.GetManifestResourceStream(fullName))
                using (var deflateStream = new System.IO.Compression.DeflateStream(gzipStream, System.IO.Compression.CompressionMode.Decompress))
                {
                    var memStream = new MemoryStream();
#if NET4
                    deflateStream.CopyTo(memStream);
#else
                    CopyTo(deflateStream, memStream);
#endif
                    memStream.Position = 0;

                    return memStream;
                }
            }
            return executingAssembly.GetManifestResourceStream(fullName);
        }

        static Stream LoadStream(Dictionary<string, string> resourceNames, string name)
        {
            var resourceName = default(string);
            return resourceNames.TryGetValue(name, out resourceName) ? LoadStream(resourceName) : null;
        }

        static byte[] ReadStream(Stream stream)
        {
            var buffer = new byte[stream.Length];
            stream.Read(buffer, 0, buffer.Length);
            return buffer;
        }

        static Assembly ReadFromEmbeddedResources(Dictionary<string, string> assemblyNames, Dictionary<string, string> symbolNames, AssemblyName requestedAssemblyName)
        {
            var simpleName = requestedAssemblyName.Name.ToLowerInvariant();
            if (requestedAssemblyName.CultureInfo != null && !string.IsNullOrEmpty(requestedAssemblyName.CultureInfo.Name))
            {
                simpleName = requestedAssemblyName.CultureInfo.Name + "." + simpleName;
            }

            byte[] assemblyData;
            using (var stream = LoadStream(assemblyNames, simpleName))
            {
                if (stream == null)
                    return null;

                assemblyData = ReadStream(stream);
            }

            using (var stream = LoadStream(symbolNames, simpleName))
            {
                if (stream != null)
                {
                    var symbolData = ReadStream(stream);
                    return Assembly.Load(assemblyData, symbolData);
                }
            }

            return Assembly.Load(assemblyData);
        }
    
        public static Assembly ResolveAssembly(object sender, ResolveEventArgs e)
        {
            lock (nullCacheLock)
            {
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
                lock (nullCacheLock)
                {
                    nullCache[e.Name] = true;
                }
                if ((requestedAssemblyName.Flags & AssemblyNameFlags.Retargetable) != 0)
                {
                    assembly = Assembly.Load(requestedAssemblyName);
                }
            }

            return assembly;
        }

        static AssemblyLoader()
        {
            nullCacheLock = new object();
            nullCache = new Dictionary<string, bool>();
            assemblyNames = new Dictionary<string, string>();
            symbolNames = new Dictionary<string, string>();

            #region Costura.BrowserApplicationMessageService.dll

            //26195440
            assemblyNames.Add("browserapplicationmessageservice", "costura.browserapplicationmessageservice.dll.compressed");
            symbolNames.Add("browserapplicationmessageservice", "costura.browserapplicationmessageservice.pdb.compressed");

            #endregion

            #region Costura.Costura.dll

            //12800
            assemblyNames.Add("costura", "costura.costura.dll.compressed");

            #endregion

            #region Costura.EdgeConnectPerformanceTools.dll

            //1607168
            assemblyNames.Add("edgeconnectperformancetools", "costura.edgeconnectperformancetools.dll.compressed");
            symbolNames.Add("edgeconnectperformancetools", "costura.edgeconnectperformancetools.pdb.compressed");

            #endregion

            #region Costura.FormViewer.dll

            //76138480
            assemblyNames.Add("formviewer", "costura.formviewer.dll.compressed");
            symbolNames.Add("formviewer", "costura.formviewer.pdb.compressed");

            #endregion

            #region Costura.Geckofx-Core.dll

            //81385472
            assemblyNames.Add("geckofx-core", "costura.geckofx-core.dll.compressed");
            symbolNames.Add("geckofx-core", "costura.geckofx-core.pdb.compressed");

            #endregion

            #region Costura.Geckofx-Winforms.dll

            //34383968
            assemblyNames.Add("geckofx-winforms", "costura.geckofx-winforms.dll.compressed");
            symbolNames.Add("geckofx-winforms", "costura.geckofx-winforms.pdb.compressed");

            #endregion


        }

        static int isAttached;

        public static void Attach()
        {
            if (Interlocked.Exchange(ref isAttached, 1) == 1)
            {
                return;
            }
            AppDomain.CurrentDomain.AssemblyResolve += ResolveAssembly;
        }
    }
}

#pragma warning restore 1591
