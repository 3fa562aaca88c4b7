/*
 * Creates a WPF application, instantiates each type in the IResourceLoader assembly that carries
 * AddInAttribute, merges its dictionaries into the application resources, prints the add-in name
 * with its dictionary count, then disposes it.
 */
namespace BelraRio.Framework.Example
{
    using System;
    using System.Windows;

    using BelraRio.VisualResources;

    /// <summary>
    /// 라이브러리의 애드인을 불러오는 예제 호스트입니다.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            var app = new Application();
            foreach (var type in typeof(IResourceLoader).Assembly.GetTypes())
            {
                var addIn = (AddInAttribute)Attribute.GetCustomAttribute(type, typeof(AddInAttribute));
                // Types without the attribute are skipped, so only marked types are instantiated.
                if (addIn == null)
                {
                    continue;
                }

                var loader = (IResourceLoader)Activator.CreateInstance(type);
                loader.Intialize(app);
                foreach (var dictionary in loader.Dictionaries)
                {
                    // Dictionaries are merged in the loader's order, after Intialize has run.
                    app.Resources.MergedDictionaries.Add(dictionary);
                }

                Console.WriteLine(addIn.Name + ": " + loader.Dictionaries.Length);
                ((IDisposable)loader).Dispose();
            }
        }
    }
}
