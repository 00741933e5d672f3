namespace IxreVik.DynamicLoader.StaticInterface
{
    /// <summary>
    /// 静态类中的方法因为执行一次后，静态无法改变，不适合临时增加功能打包，应该用类创建对象把方法全包掉，再把方法传到执行类。
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IExecute<T>
    {
        /// <summary>
        /// Implementations carry the work as an object instead of a static method, so it can be
        /// passed to an executing class.
        /// </summary>
        void Execute(T ob);
    }

}
