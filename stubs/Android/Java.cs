// Stands in for the Android host: the Java.Lang and Java.IO types of Mono.Android that the app calls.
using System;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        public Class Class => new Class();
        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
        protected virtual void Dispose(bool disposing) { }
    }

    public interface ICharSequence { }

    public sealed class Class : Object
    {
        // No hidden platform methods here: reflection on the host finds nothing.
        public Reflect.Method GetDeclaredMethod(string name, params Class[] parameterTypes) => throw new MissingMethodException(name);
    }

    public sealed class Boolean : Object { public static Class Type => new Class(); }

    public sealed class Runtime : Object
    {
        public static Runtime GetRuntime() => new Runtime();
        public long TotalMemory() => GC.GetTotalMemory(false);
        /// <summary>
        /// A fixed 256 MiB limit here, where Android reports the VM's own heap limit.
        /// </summary>
        public long MaxMemory() => 256L << 20;
        public long FreeMemory() => System.Math.Max(0, MaxMemory() - TotalMemory());
    }
}

namespace Java.Lang.Reflect
{
    public sealed class Method : Java.Lang.Object
    {
        public object Invoke(object receiver, params object[] args) => null;
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path) { Path = path; }
        public File(File parent, string child) : this(System.IO.Path.Combine(parent.Path, child)) { }
        public string Path { get; }
        public string AbsolutePath => System.IO.Path.GetFullPath(Path);
        public bool Exists() => System.IO.File.Exists(Path) || System.IO.Directory.Exists(Path);
    }
}
