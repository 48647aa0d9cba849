// Stand-in for the Android platform: the Java peer types the app names.
namespace Java.Lang
{
    public class Object
    {
        private readonly object value;

        public Object()
        {
        }

        private Object(object value)
        {
            this.value = value;
        }

        public static implicit operator Object(int value) => new Object(value);

        public static implicit operator Object(string value) => value == null ? null : new Object(value);

        public override string ToString() => value == null ? base.ToString() : value.ToString();
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        /// <summary>
        /// Internal here, where the path constructor of Java.IO.File is public.
        /// </summary>
        internal File(string path)
        {
            Path = path;
        }

        public string Path { get; }
    }
}
