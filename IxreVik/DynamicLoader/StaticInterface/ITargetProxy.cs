/*
 * Lets code that holds a generated proxy set or read the object the proxy forwards to, typed as
 * the interface parameter.
 */
using System.Reflection;

namespace IxreVik.DynamicLoader.StaticInterface
{
    [Obfuscation(Exclude = true, ApplyToMembers = true, Feature = "renaming")]
    [Obfuscation(Exclude = true, Feature = "internalization")]
    public interface ITargetProxy<ITarget>
    {
        /// <summary>
        /// 有没有必要写进interface 反正很多项目要临时调用的 索性通通弄进去得了 666
        /// </summary>
        /// <param name="target"></param>
        void _SetInnerTarget(ITarget target);
        ITarget _GetInnerTarget();
    }
}
