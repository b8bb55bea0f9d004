/*
 * Looks up each command-line argument in CityCode.CityCodeDic and prints its code or a not-found
 * message; with no arguments it prints the name and code of each entry in CityCode.CityList
 * instead.
 */
using System;
using ChinaCityCode;

namespace ChinaCityCode.Example
{
    /// <summary>
    /// 示例: 打印命令行中每个城市名称的代码; 没有参数时打印整个城市列表
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            foreach (string name in args)
            {
                string code;
                Console.WriteLine(CityCode.CityCodeDic.TryGetValue(name, out code) ? name + " " + code : name + " 不在城市代码表中");
            }
            if (args.Length == 0)
            {
                foreach (City city in CityCode.CityList)
                {
                    Console.WriteLine(city.Name + " " + city.Code);
                }
            }
        }
    }
}
