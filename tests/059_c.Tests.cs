/*
 * Checks that the resolver in part c, copied into a folder of its own and registered with
 * AddResolver, loads a library that sits beside it when the library is asked for by its full name,
 * and that a name with no file there still fails with FileNotFoundException.
 */
using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using Xunit;

namespace Tests
{
    public class LocalAssemblyResolverTests
    {
        [Fact]
        public void ResolvesAnAssemblyByNameFromItsOwnFolder()
        {
            // The part loaded from a folder of its own, which ordinary probing never looks in.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "res" + Path.GetRandomFileName())).FullName;
            var part = Type.GetType("c.LocalAssemblyReslover, 059_c", true).Assembly.Location;
            File.Copy(part, Path.Combine(folder, Path.GetFileName(part)));
            // The resolver type is taken from the copy loaded from the new folder, not from the
            // part referenced by the tests.
            var resolver = Assembly.LoadFile(Path.Combine(folder, Path.GetFileName(part))).GetType("c.LocalAssemblyReslover", true);

            // A plain library beside it, asked for by its full name.
            var simpleName = "Resolved" + Guid.NewGuid().ToString("N");
            // Save access lets the dynamic assembly be written to the folder as a real dll holding
            // type Marker.
            var builder = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName(simpleName), AssemblyBuilderAccess.Save, folder);
            builder.DefineDynamicModule(simpleName, simpleName + ".dll").DefineType("Marker", TypeAttributes.Public).CreateType();
            builder.Save(simpleName + ".dll");
            var file = Path.Combine(folder, simpleName + ".dll");
            try
            {
                resolver.GetMethod("AddResolver", BindingFlags.Public | BindingFlags.Static).Invoke(null, null);

                // The full name matches the unversioned, unsigned name the builder gave the
                // library.
                var loaded = Assembly.Load(simpleName + ", Version=0.0.0.0, Culture=neutral, PublicKeyToken=null");

                Assert.Equal(simpleName, loaded.GetName().Name);
                Assert.Equal(file, loaded.Location);
                Assert.NotNull(loaded.GetType("Marker"));
                Assert.Throws<FileNotFoundException>(() => Assembly.Load("Absent" + simpleName));
            }
            finally
            {
                // Cleanup ignores failures, since a dll that is still loaded may stay locked.
                try { Directory.Delete(folder, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
            }
        }
    }
}
