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
            Assert.False(CityCode.CityCodeDic.ContainsKey(" 北京"));
        }

        [Fact]
        public void CityListHoldsTheTableAndIsRebuiltAfterACallerEmptiesIt()
        {
            Assert.Equal(CityCode.CityCodeDic.Select(pair => pair.Key + " " + pair.Value), CityCode.CityList.Select(city => city.Name + " " + city.Code));
            CityCode.CityList.Clear();
            Assert.Equal(CityCode.CityCodeDic.Count, CityCode.CityList.Count);
        }
    }
}
