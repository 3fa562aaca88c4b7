namespace BelraRio.VisualResources
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Resources;
    using System.Windows;

    /// <summary>
    /// 호스트가 찾는 애드인의 이름입니다.
    /// </summary>
    public sealed class AddInAttribute : Attribute
    {
        /// <summary>
        /// 새 인스턴스를 만듭니다.
        /// </summary>
        public AddInAttribute(string name)
        {
            Name = name;
        }

        /// <summary>
        /// 이름을 가져옵니다.
        /// </summary>
        public string Name { get; }
    }

    /// <summary>
    /// 딕셔너리를 공급하는 애드인입니다.
    /// </summary>
    public interface IResourceLoader
    {
        /// <summary>
        /// 딕셔너리를 가져옵니다.
        /// </summary>
        ResourceDictionary[] Dictionaries { get; }

        /// <summary>
        /// 인스턴스를 초기화합니다.
        /// </summary>
        void Intialize(Application app);
    }

    /// <summary>
    /// 어셈블리의 Themes 딕셔너리를 불러옵니다.
    /// </summary>
    public class ResourceLoader : IDisposable
    {
        /// <summary>
        /// 읽을 어셈블리입니다. 기본값은 호스트입니다.
        /// </summary>
        public Assembly Instance { get; set; } = Assembly.GetEntryAssembly();

        /// <summary>
        /// 불러온 딕셔너리입니다.
        /// </summary>
        public List<ResourceDictionary> Dictionaries { get; } = new List<ResourceDictionary>();

        /// <summary>
        /// themes/*.baml을 불러옵니다.
        /// </summary>
        public void Load()
        {
            var name = Instance.GetName().Name;
            using (var reader = new ResourceReader(Instance.GetManifestResourceStream(name + ".g.resources")))
            {
                foreach (DictionaryEntry entry in reader)
                {
                    var key = (string)entry.Key;
                    if (key.StartsWith("themes/") && key.EndsWith(".baml"))
                    {
                        var uri = new Uri("/" + name + ";component/" + key.Substring(0, key.Length - 5) + ".xaml", UriKind.Relative);
                        Dictionaries.Add((ResourceDictionary)Application.LoadComponent(uri));
                    }
                }
            }
        }

        /// <summary>
        /// 딕셔너리를 비웁니다.
        /// </summary>
        public void Dispose()
        {
            Dictionaries.Clear();
        }
    }
}
