/*
 * Exposes a fixed version string; each read returns the same literal.
 */
namespace SolvaLin
{
    public class Info
    {
        /// <summary>
        /// 对外提供的当前版本号
        /// </summary>
        public static string version => "1.0.0.0";
    }
}
