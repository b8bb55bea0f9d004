namespace ChinaCityCode
{
    /// <summary>
    /// 城市代码类
    /// </summary>
    public class City
    {
        /// <summary>
        /// Plain data holder with no validation, so either field may be null or empty.
        /// </summary>
        private string name;
        private string code;

        /// <summary>
        /// 城市名称
        /// </summary>
        public string Name { get => name; set => name = value; }
        /// <summary>
        /// 城市编码
        /// </summary>
        public string Code { get => code; set => code = value; }
    }
}
