namespace BelraRio.Framework
{
    using System;
    using System.Resources;
    using System.Reflection;

    using BelraRio.VisualResources;

    /// <summary>
    /// 테마와 관련된 리소스를 찾아서 반환합니다.
    /// </summary>
    internal static class SR
    {
        private static readonly string BaseName = "BelraRio.Framework.Themes.Resources";
        private static ResourceManager reader;

        /// <summary>
        /// 테마와 관련된 리소스를 관리하는 <see cref="ResourceManager"/>를 반환합니다.
        /// </summary>
        public static ResourceManager Reader
        {
            get
            {
                if (reader == null)
                {
                    // This is created on first access and reads the resources embedded in this
                    // assembly under BaseName.
                    reader = new ResourceManager(BaseName, Assembly.GetExecutingAssembly());
                }

                return reader;
            }
        }

        /// <summary>
        /// 테마와 관련된 리소스를 반환합니다.
        /// </summary>
        public static string Get(string name)
        {
            // The lookup uses the current UI culture and falls back to neutral resources. It
            // returns null when no culture has the name, and throws when name is null.
            return Reader.GetString(name);
        }
    }

    /// <summary>
    /// 리소스를 로드하는 로더입니다. 여러 리소스를 불러오는데 사용합니다.
    /// </summary>
    [AddIn("Resources.Controls")]
    internal class ThemeResourceLoader : IResourceLoader, IDisposable
    {
        private bool disposed;

        /// <summary>
        /// 새 인스턴스를 만듭니다.
        /// </summary>
        public ThemeResourceLoader()
        {
        }

        /// <summary>
        /// 딕셔너리를 가져옵니다.
        /// </summary>
        public System.Windows.ResourceDictionary[] Dictionaries
        {
            get;
            private set;
        }

        /// <summary>
        /// 인스턴스를 초기화합니다.
        /// </summary>
        /// <param name="app">대상이 되는 Wpf 응용프로그램 인스턴스를 공급합니다.</param>
        public void Intialize(System.Windows.Application app)
        {
            using (var res = new ResourceLoader())
            {
                // This must be set before Load, so that the dictionaries come from this plug-in's
                // own assembly rather than the host's.
                res.Instance = Assembly.GetExecutingAssembly();
                res.Load();

                // The array is taken inside the using block so that Dictionaries holds its own
                // copy before the loader is disposed.
                Dictionaries = res.Dictionaries.ToArray();
            }
        }

        /// <summary>
        /// 리소스로더를 해제합니다.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                this.disposed = true;
            }
        }
    }
}
