// Stand-in for AssemblySource of Caliburn.Micro's WPF part, which no registry here serves.
using System.Collections.Generic;
using System.Reflection;

namespace Caliburn.Micro
{
    public static class AssemblySource
    {
        /// <summary>
        ///     The assemblies that hold the application's views and view models.
        /// </summary>
        public static readonly List<Assembly> Instance = new List<Assembly>();
    }
}
