/*
 * Returns the first assembly loaded in an application domain whose simple name matches the given
 * one, or null when none does.
 */
namespace Libra.Extentsions
{
    using System.Reflection;

    /// <summary>
    ///     AppDomain的扩展方法集
    /// </summary>
    public static class AppDomainExtensions 
    {

        /// <summary>
        ///     根据程序集名称
        /// </summary>
        /// <param name="appDomain">应用程序域</param>
        /// <param name="assemblyname">名称</param>
        /// <returns>结果</returns>
        public static Assembly FindAssembly(this System.AppDomain appDomain, string assemblyname)
        {
            foreach (var assembly in appDomain.GetAssemblies())
            {
                // Ordinal, case-sensitive comparison of the simple name only, so version and
                // culture do not take part.
                if (assembly.GetName().Name.Equals(assemblyname))
                {
                    return assembly;
                }
            }
            return null;
        }
    }
}
