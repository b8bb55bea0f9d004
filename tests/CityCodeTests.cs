/*
 * Checks the static CityCode table, which maps Chinese city names to the codes sent to the weather
 * service, and its CityList view. Look-ups must match whole names exactly, similar names must give
 * different codes, and CityList must be rebuilt after a caller empties it.
 */
using System.Linq;
using ChinaCityCode;
using Xunit;

namespace WeatherReport.Tests
{
    public class CityCodeTests
    {
        [Fact]
        public void CityCodeDicGivesTheCodeOfAnExactName()
        {
            Assert.Equal("Beijing", CityCode.CityCodeDic["北京"]);
            // 湛江不能得到镇江的天气
            Assert.Equal("Zhanjiang", CityCode.CityCodeDic["湛江"]);
            Assert.NotEqual(CityCode.CityCodeDic["镇江"], CityCode.CityCodeDic["湛江"]);
            Assert.Equal("Jingzhou", CityCode.CityCodeDic["荆州"]);
            Assert.Equal("Ningde", CityCode.CityCodeDic["宁德"]);
            // 代码是城市名称的拼音
            Assert.Equal(new[] { "Tianjin", "Wulumuqi", "Tulufan", "Aba", "Daxinganling", "Jining", "Jingmen", "Linyi", "Shangrao", "Wenshan", "Xinzhou", "Zaozhuang", "Kashi", "Rikaze", "Yueqing", "Bayannaoer", "Luan" },
                new[] { "天津", "乌鲁木齐", "吐鲁番", "阿坝", "大兴安岭", "济宁", "荆门", "临沂", "上饶", "文山", "忻州", "枣庄", "喀什", "日喀则", "乐清", "巴彦淖尔", "六安" }.Select(name => CityCode.CityCodeDic[name]));
            // Names are not trimmed: a leading space gives no entry.
            Assert.False(CityCode.CityCodeDic.ContainsKey(" 北京"));
        }

        [Fact]
        public void CityListHoldsTheTableAndIsRebuiltAfterACallerEmptiesIt()
        {
            // CityList lists the same pairs as CityCodeDic, in the dictionary's enumeration order.
            Assert.Equal(CityCode.CityCodeDic.Select(pair => pair.Key + " " + pair.Value), CityCode.CityList.Select(city => city.Name + " " + city.Code));
            CityCode.CityList.Clear();
            // Reading CityList again after Clear gives the full table back, not an empty list.
            Assert.Equal(CityCode.CityCodeDic.Count, CityCode.CityList.Count);
        }
    }
}
