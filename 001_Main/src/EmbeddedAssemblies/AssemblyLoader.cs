/*
 * Loads assemblies from resources embedded in the executing assembly. Initialize reads a table of
 * name and resource pairs, writes some resources out as files beside the assembly, and records the
 * rest in assemblyResources. It then registers ResolveAssembly on the current AppDomain's
 * AssemblyResolve event. When the runtime cannot find an assembly, ResolveAssembly matches the
 * requested name against that table, loads the resource bytes (with symbol bytes if a matching
 * resource exists) and caches the result in loadedAssemblies. If an in-memory load is refused, the
 * bytes are written under the temp folder and loaded from that file instead.
 */
namespace EmbeddedAssemblies
{
    using System;
    using System.Collections;
    using System.Globalization;
    using System.IO;
    using System.Reflection;

    internal class AssemblyLoader
    {
        /// <summary>
        /// Cache of resolved assemblies keyed by the exact name the runtime asked for; it is also
        /// the lock object that serializes all resolution.
        /// </summary>
        private static readonly Hashtable loadedAssemblies = new Hashtable();
        /// <summary>
        /// Maps an assembly display name to the manifest resource holding its bytes; only
        /// Initialize fills it.
        /// </summary>
        private static readonly Hashtable assemblyResources = new Hashtable();

        /// <summary>
        /// Returns null when no table entry matches or the mapped resource is absent from the
        /// manifest, so the runtime goes on to its other resolution steps.
        /// </summary>
        private static Assembly ResolveAssembly(object sender, ResolveEventArgs args)
        {
            lock (loadedAssemblies)
            {
                string keyValue = args.Name;
                string resourceName = string.Empty;
                foreach (string current in assemblyResources.Keys)
                {
                    if (ExactMatch(keyValue, current))
                    {
                        // The cache is checked only after a match, and under the requested text,
                        // so two different spellings of one assembly are loaded and cached
                        // separately.
                        Assembly cached = loadedAssemblies[keyValue] as Assembly;
                        if (cached != null)
                        {
                            return cached;
                        }
                        resourceName = assemblyResources[current] as string;
                        break;
                    }
                }
                // Still empty means no table key matched.
                if (resourceName.Length == 0)
                {
                    return null;
                }
                Assembly executingAssembly = Assembly.GetExecutingAssembly();
                foreach (string name in executingAssembly.GetManifestResourceNames())
                {
                    if (name == resourceName)
                    {
                        Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(name);
                        byte[] incoming = StreamHelper.ReadBytes(0x61L, manifestResourceStream);
                        manifestResourceStream.Close();
                        // Symbols are optional: if the symbol resource is missing or unreadable
                        // this stays null, and the empty catch lets the load continue without it.
                        byte[] symbols = null;
                        try
                        {
                            // From here on resourceName holds the symbol resource name, and that
                            // name is also the temp folder name WriteAssembly uses below.
                            resourceName = resourceName + StringPool.GetString(47890);
                            foreach (string symbolName in executingAssembly.GetManifestResourceNames())
                            {
                                if (symbolName == resourceName)
                                {
                                    Stream symbolStream = executingAssembly.GetManifestResourceStream(symbolName);
                                    symbols = StreamHelper.ReadBytes(0x61L, symbolStream);
                                    symbolStream.Close();
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        Assembly assembly = null;
                        bool loadFailed = false;
                        try
                        {
                            if (symbols == null)
                            {
                                assembly = Assembly.Load(incoming);
                            }
                            else
                            {
                                try
                                {
                                    // If loading with symbols throws, the load is retried from the
                                    // assembly bytes alone.
                                    assembly = Assembly.Load(incoming, symbols);
                                }
                                catch (Exception)
                                {
                                    assembly = Assembly.Load(incoming);
                                }
                            }
                        }
                        catch (FileLoadException)
                        {
                            loadFailed = true;
                        }
                        catch (BadImageFormatException)
                        {
                            loadFailed = true;
                        }
                        // Only FileLoadException and BadImageFormatException lead to the disk
                        // fallback; any other load exception propagates out of this handler.
                        if (loadFailed)
                        {
                            // Both files are named after the simple assembly name, so the assembly
                            // and its symbols share one temp folder and differ only by extension.
                            string assemblyName = ParseName(keyValue);
                            string path = WriteAssembly(incoming, resourceName, assemblyName, StringPool.GetString(47893));
                            if (symbols != null)
                            {
                                WriteAssembly(symbols, resourceName, assemblyName, StringPool.GetString(47902));
                            }
                            assembly = Assembly.LoadFile(path);
                        }
                        // Later requests with the same text return this instance without rereading
                        // the resource.
                        loadedAssemblies[keyValue] = assembly;
                        return assembly;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// True when every comma-separated, trimmed part of s1 equals some part of s2 under
        /// current-culture, case-insensitive comparison. Order is ignored and the test is one-way,
        /// so s2 may carry extra parts. Any exception, such as a null argument, yields false.
        /// </summary>
        private static bool ExactMatch(string s1, string s2)
        {
            try
            {
                string[] parts = s1.Split(new char[] { ',' });
                string[] otherParts = s2.Split(new char[] { ',' });
                for (int i = 0; i < parts.Length; i++)
                {
                    parts[i] = parts[i].Trim();
                }
                for (int j = 0; j < otherParts.Length; j++)
                {
                    otherParts[j] = otherParts[j].Trim();
                }
                foreach (string part in parts)
                {
                    bool found = false;
                    for (int k = 0; k < otherParts.Length; k++)
                    {
                        if (string.Equals(part, otherParts[k], StringComparison.CurrentCultureIgnoreCase))
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        return false;
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Call this before code that needs an embedded assembly, because the resolver is attached
        /// only at the end.
        /// </summary>
        internal static void Initialize()
        {
            string encoded = "ﾾﾌﾋﾖ\uFFD1ﾳﾖﾜﾚﾑﾌﾖﾑﾘￓ\uFFDFﾩﾚﾍﾌﾖﾐﾑￂￎ\uFFD1ￏ\uFFD1ￏ\uFFD1ￊￎ\uFFC8\uFFC8ￓ\uFFDFﾼﾊﾓﾋﾊﾍﾚￂﾑﾚﾊﾋﾍﾞﾓￓ\uFFDFﾯﾊﾝﾓﾖﾜﾴﾚﾆﾫﾐﾔﾚﾑￂﾑﾊﾓﾓﾟﾊﾈﾅ\uFFC9ﾋﾧﾇﾬￇﾬﾓﾏﾫﾮ\uFFC8ﾪﾉﾆﾑﾚﾖﾮￂￂﾟﾲﾐﾛﾚﾓﾲﾚﾛﾖﾜ\uFFD1ﾻﾞﾋﾞﾽﾞﾌﾚￓ\uFFDFﾩﾚﾍﾌﾖﾐﾑￂￇ\uFFD1ￏ\uFFD1\uFFC9ￌￆ\uFFC8\uFFD1ￌￋￋￎￊￓ\uFFDFﾼﾊﾓﾋﾊﾍﾚￂﾑﾚﾊﾋﾍﾞﾓￓ\uFFDFﾯﾊﾝﾓﾖﾜﾴﾚﾆﾫﾐﾔﾚﾑￂﾑﾊﾓﾓﾟﾍￌﾹﾴﾱﾵ\uFFC9ﾔﾚￋﾈﾓﾕￊﾫﾼￎﾖﾛ\uFFD0ﾴﾮￂￂﾟﾲﾐﾛﾚﾓﾲﾚﾛﾖﾜￓ\uFFDFﾩﾚﾍﾌﾖﾐﾑￂￇ\uFFD1ￏ\uFFD1\uFFC9ￌￆ\uFFC8\uFFD1ￌￋￋￎￊￓ\uFFDFﾼﾊﾓﾋﾊﾍﾚￂﾑﾚﾊﾋﾍﾞﾓￓ\uFFDFﾯﾊﾝﾓﾖﾜﾴﾚﾆﾫﾐﾔﾚﾑￂﾑﾊﾓﾓﾟￋﾥￌﾖﾵﾳﾦￆﾳﾌￍﾙﾇﾯﾩﾧﾜﾗﾏﾑﾏﾾￂￂ";
            // Each character is bitwise inverted to recover the table text, which is then split on
            // '`' into alternating entries.
            char[] chars = encoded.ToCharArray();
            for (int c = 0; c < chars.Length; c++)
            {
                chars[c] = (char)~chars[c];
            }
            string[] entries = new string(chars).Split('`');
            if ((entries != null) && (entries.Length >= 0))
            {
                // Entries are read two at a time: entries[index] is a file or assembly name and
                // entries[index + 1] is its resource name.
                for (int index = 0; index < entries.Length; index += 2)
                {
                    // Resource names with this prefix are written out as files rather than
                    // registered for resolution.
                    if (entries[index + 1].StartsWith(StringPool.GetString(47887)))
                    {
                        // A failure while extracting one file is swallowed, so that file is left
                        // unwritten and the loop moves on to the next pair.
                        try
                        {
                            // The expected file length sits between the first character and the
                            // first '~'. For "X123~data" the separator is at 4, and Substring(1,
                            // 3) gives 123.
                            int separator = entries[index + 1].IndexOf('~', 1);
                            int length = int.Parse(entries[index + 1].Substring(1, separator - 1), CultureInfo.InvariantCulture);
                            Assembly executingAssembly = Assembly.GetExecutingAssembly();
                            string path = Path.Combine(Path.GetDirectoryName(executingAssembly.Location), entries[index]);
                            // The file is rewritten only when it is missing or its size differs,
                            // so an existing copy of matching length is kept even if its content
                            // differs.
                            if (!File.Exists(path) || (new FileInfo(path).Length != length))
                            {
                                foreach (string name in executingAssembly.GetManifestResourceNames())
                                {
                                    if (name == entries[index + 1])
                                    {
                                        Stream stream = executingAssembly.GetManifestResourceStream(name);
                                        byte[] buffer = StreamHelper.ReadBytes(0x61L, stream);
                                        using (FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.Write))
                                        {
                                            fileStream.Write(buffer, 0, buffer.Length);
                                        }
                                        stream.Close();
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // A later pair with the same name overwrites an earlier one.
                        assemblyResources[entries[index]] = entries[index + 1];
                    }
                }
            }
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(ResolveAssembly);
        }

        private static string ParseName(string file)
        {
            int index = file.IndexOf(',');
            if (index >= 0)
            {
                file = file.Substring(0, index);
            }
            return file;
        }

        /// <summary>
        /// Writes the bytes to the temp folder's folder_name subfolder as assembly_name plus ext,
        /// creating the folder if needed. A file of matching length is left as is. The path is
        /// returned whether or not a write happened.
        /// </summary>
        private static string WriteAssembly(byte[] raw_assembly, string folder_name, string assembly_name, string ext)
        {
            folder_name = Path.Combine(Path.GetTempPath(), folder_name);
            string path = Path.Combine(folder_name, assembly_name + ext);
            if (!File.Exists(path) || (raw_assembly.Length != new FileInfo(path).Length))
            {
                Directory.CreateDirectory(folder_name);
                using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
                {
                    stream.Write(raw_assembly, 0, raw_assembly.Length);
                    stream.Close();
                }
            }
            return path;
        }
    }
}
