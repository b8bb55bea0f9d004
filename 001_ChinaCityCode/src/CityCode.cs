/*
 * Builds, on first read, a static lookup from Chinese city names to romanized spellings, and
 * exposes it both as a dictionary and as a list of City objects. Both views live in private static
 * fields shared by every caller, and each getter fills its field only when that field is null or
 * empty. When CityList has to be built it reads through the CityCodeDic getter, so the dictionary
 * is filled before the list is copied from it. The getters hand out the stored collections
 * themselves, so changes a caller makes are seen by every later reader.
 */
using System.Collections.Generic;

namespace ChinaCityCode
{
    /// <summary>
    /// All members shown are static, so one table and one list serve the whole process, and nothing
    /// here needs an instance of the class.
    /// </summary>
    public class CityCode
    {
        /// <summary>
        /// 城市列表
        /// </summary>
        private static List<City> cityList;
        /// <summary>
        /// 城市代码字典
        /// </summary>
        private static Dictionary<string, string> cityCodeDic;

        /// <summary>
        /// 城市列表
        /// </summary>
        public static List<City> CityList
        {
            // Builds the list from CityCodeDic on demand; each City is a new object created here,
            // so editing a City's Name or Code does not change the dictionary.
            get
            {
                // A list that a caller has emptied, for example with Clear(), counts as unbuilt
                // and is refilled on the next read; a list with only some entries removed is
                // returned as it stands.
                if (null == cityList || cityList.Count == 0)
                {
                    // A new list replaces the field rather than refilling the old one, so a caller
                    // still holding the emptied list keeps that empty object.
                    cityList = new List<City>();
                    // One City per dictionary entry, in the dictionary's enumeration order; with
                    // only Add calls made this follows insertion order in practice, though
                    // Dictionary does not promise it, so the first item would be Name 北京, Code
                    // "Beijing".
                    foreach (KeyValuePair<string, string> cityCodePair in CityCodeDic)
                    {
                        // Key becomes Name and Value becomes Code, with no conversion of either
                        // string.
                        cityList.Add(new City()
                        {
                            Name = cityCodePair.Key,
                            Code = cityCodePair.Value
                        });
                    }
                }
                // The same list instance comes back on every later read until it is emptied.
                return cityList;
            }
        }

        /// <summary>
        /// Maps each city name, the key, to its romanized spelling, the value; for example
        /// CityCodeDic["西安"] gives "Xian". Indexing a name that is not in the table throws
        /// KeyNotFoundException, so TryGetValue suits input that may be unknown.
        /// </summary>
        public static Dictionary<string, string> CityCodeDic
        {
            // Fills the table the first time it is read, and again whenever it is found empty.
            get
            {
                // If a caller clears the dictionary, the next read builds the full table into a
                // new dictionary; a CityList built earlier is not rebuilt, because that list is
                // still non-empty.
                if (null == cityCodeDic || cityCodeDic.Count == 0)
                {
                    // The field is assigned before any entry is added, and Add throws
                    // ArgumentException on a name already present; such a throw would leave the
                    // field holding a partly filled, non-empty dictionary that later reads return
                    // without refilling, so every new entry needs a name not used anywhere below.
                    cityCodeDic = new Dictionary<string, string>();

                    // Keys use the default string comparer, which is ordinal, so a lookup must
                    // match the Chinese characters exactly, with no trimming, case folding or
                    // other normalization.
                    cityCodeDic.Add("北京", "Beijing");
                    cityCodeDic.Add("天津", "Tianjin");
                    cityCodeDic.Add("上海", "Shanghai");
                    cityCodeDic.Add("重庆", "Chongqing");
                    cityCodeDic.Add("香港", "Xianggang");
                    cityCodeDic.Add("澳门", "Aomen");

                    //东北
                    cityCodeDic.Add("哈尔滨", "Haerbin");
                    // The grouping comments only label runs of entries; nothing in the table
                    // stores a region, so a City carries just a name and a spelling.
                    cityCodeDic.Add("五常", "Wuchang");
                    cityCodeDic.Add("大庆", "Daqing");
                    cityCodeDic.Add("黑河", "Heihe");
                    cityCodeDic.Add("长春", "Changchun");
                    cityCodeDic.Add("吉林", "Jilin");
                    cityCodeDic.Add("沈阳", "Shenyang");
                    cityCodeDic.Add("大连", "Dalian");
                    cityCodeDic.Add("抚顺", "Fushun");

                    //华北
                    cityCodeDic.Add("呼和浩特", "Huhehaote");
                    cityCodeDic.Add("包头", "Baotou");

                    // This run has no group comment of its own; an entry's position in the table
                    // carries no meaning beyond enumeration order.
                    cityCodeDic.Add("乌鲁木齐", "Wulumuqi");
                    cityCodeDic.Add("吐鲁番", "Tulufan");
                    cityCodeDic.Add("和田", "Hetian");
                    cityCodeDic.Add("拉萨", "Lasa");
                    cityCodeDic.Add("兰州", "Lanzhou");
                    cityCodeDic.Add("嘉峪关", "Jiayuguan");
                    cityCodeDic.Add("金昌", "Jinchang");
                    cityCodeDic.Add("天水", "Tianshui");
                    cityCodeDic.Add("玉门", "Yumen");
                    cityCodeDic.Add("敦煌", "Dunhuang");
                    cityCodeDic.Add("银川", "Yinchuan");
                    // Spellings drop tone marks and syllable separators, so 西安 is stored as "Xian"
                    // and 延安 as "Yanan", and code working on these strings cannot recover where
                    // one syllable ends.
                    cityCodeDic.Add("西安", "Xian");
                    cityCodeDic.Add("宝鸡", "Baoji");
                    cityCodeDic.Add("咸阳", "Xianyang");
                    cityCodeDic.Add("延安", "Yanan");
                    cityCodeDic.Add("汉中", "Hanzhong");
                    cityCodeDic.Add("太原", "Taiyuan");
                    cityCodeDic.Add("大同", "Datong");
                    cityCodeDic.Add("汾阳", "Fenyang");
                    cityCodeDic.Add("石家庄", "Shijiazhuang");
                    cityCodeDic.Add("唐山", "Tangshan");
                    cityCodeDic.Add("遵化", "Zunhua");
                    cityCodeDic.Add("秦皇岛", "Qinhuangdao");
                    cityCodeDic.Add("邯郸", "Handan");
                    cityCodeDic.Add("保定", "Baoding");
                    cityCodeDic.Add("济南", "Jinan");
                    cityCodeDic.Add("青岛", "Qingdao");
                    cityCodeDic.Add("烟台", "Yantai");
                    cityCodeDic.Add("威海", "Weihai");
                    cityCodeDic.Add("日照", "Rizhao");
                    cityCodeDic.Add("南京", "Nanjing");
                    cityCodeDic.Add("无锡", "Wuxi");
                    cityCodeDic.Add("常州", "Changzhou");
                    cityCodeDic.Add("苏州", "Suzhou");
                    cityCodeDic.Add("常熟", "Changshu");
                    cityCodeDic.Add("张家港", "Zhangjiagang");
                    cityCodeDic.Add("昆山", "Kunshan");
                    cityCodeDic.Add("连云港", "Lianyungang");
                    cityCodeDic.Add("淮安", "Huaian");
                    cityCodeDic.Add("扬州", "Yangzhou");
                    cityCodeDic.Add("合肥", "Hefei");
                    cityCodeDic.Add("芜湖", "Wuhu");
                    cityCodeDic.Add("马鞍山", "Maanshan");
                    cityCodeDic.Add("安庆", "Anqing");
                    cityCodeDic.Add("黄山", "Huangshan");
                    cityCodeDic.Add("郑州", "Zhengzhou");
                    cityCodeDic.Add("开封", "Kaifeng");
                    cityCodeDic.Add("洛阳", "Luoyang");
                    cityCodeDic.Add("平顶山", "Pingdingshan");
                    cityCodeDic.Add("南阳", "Nanyang");

                    cityCodeDic.Add("武汉", "Wuhan");
                    cityCodeDic.Add("成都", "Chengdu");
                    cityCodeDic.Add("乐山", "Leshan");
                    cityCodeDic.Add("昆明", "Kunming");
                    cityCodeDic.Add("丽江", "Lijiang");
                    cityCodeDic.Add("大理", "Dali");
                    cityCodeDic.Add("贵阳", "Guiyang");
                    cityCodeDic.Add("岳阳", "Yueyang");
                    cityCodeDic.Add("张家界", "Zhangjiajie");
                    cityCodeDic.Add("南昌", "Nanchang");
                    cityCodeDic.Add("九江", "Jiujiang");

                    // Each value is one capital letter followed by lower case, as in "Hangzhou",
                    // even for long names such as "Zhangjiagang" above.
                    cityCodeDic.Add("杭州", "Hangzhou");
                    cityCodeDic.Add("宁波", "Ningbo");
                    cityCodeDic.Add("临安", "Linan");
                    cityCodeDic.Add("温州", "Wenzhou");
                    cityCodeDic.Add("余姚", "Yuyao");
                    cityCodeDic.Add("乐清", "Yueqing");
                    cityCodeDic.Add("嘉兴", "Jiaxing");
                    cityCodeDic.Add("海宁", "Haining");
                    cityCodeDic.Add("绍兴", "Shaoxing");
                    cityCodeDic.Add("金华", "Jinhua");
                    cityCodeDic.Add("义乌", "Yiwu");
                    cityCodeDic.Add("舟山", "Zhoushan");
                    cityCodeDic.Add("台州", "Taizhou");
                    cityCodeDic.Add("临海", "Linhai");
                    cityCodeDic.Add("福州", "Fuzhou");
                    cityCodeDic.Add("厦门", "Xiamen");
                    cityCodeDic.Add("广州", "Guangzhou");
                    cityCodeDic.Add("深圳", "Shenzhen");
                    cityCodeDic.Add("珠海", "Zhuhai");
                    cityCodeDic.Add("佛山", "Foshan");
                    cityCodeDic.Add("中山", "Zhongshan");
                    cityCodeDic.Add("南宁", "Nanning");
                    cityCodeDic.Add("柳州", "Liuzhou");
                    cityCodeDic.Add("桂林", "Guilin");
                    cityCodeDic.Add("鞍山", "Anshan");
                    // From 阿坝 on, entries run roughly in order of their romanized spelling; no
                    // shown code depends on that order.
                    cityCodeDic.Add("阿坝", "Aba");
                    cityCodeDic.Add("阿克苏", "Akesu");
                    cityCodeDic.Add("阿拉善", "Alashan");
                    cityCodeDic.Add("阿勒泰", "Aletai");
                    cityCodeDic.Add("阿里", "Ali");
                    cityCodeDic.Add("安康", "Ankang");
                    cityCodeDic.Add("安顺", "Anshun");
                    cityCodeDic.Add("安阳", "Anyang");
                    cityCodeDic.Add("白城", "Baicheng");
                    cityCodeDic.Add("百色", "Baise");
                    cityCodeDic.Add("白山", "Baishan");
                    cityCodeDic.Add("白银", "Baiyin");
                    cityCodeDic.Add("宝山", "Baoshan");
                    cityCodeDic.Add("巴彦淖尔", "Bayannaoer");
                    cityCodeDic.Add("巴中", "Bazhong");
                    cityCodeDic.Add("巴州", "Bazhou");
                    cityCodeDic.Add("北海", "Beihai");
                    cityCodeDic.Add("蚌埠", "Bengbu");
                    cityCodeDic.Add("本溪", "Benxi");
                    cityCodeDic.Add("毕节", "Bijie");
                    cityCodeDic.Add("滨州", "Binzhou");
                    cityCodeDic.Add("博尔塔拉", "Boertala");
                    cityCodeDic.Add("亳州", "Bozhou");
                    cityCodeDic.Add("长沙", "Changsha");
                    cityCodeDic.Add("沧州", "Cangzhou");
                    cityCodeDic.Add("常德", "Changde");
                    cityCodeDic.Add("昌都", "Changdu");
                    cityCodeDic.Add("昌吉", "Changji");
                    cityCodeDic.Add("长治", "Changzhi");
                    cityCodeDic.Add("巢湖", "Chaohu");
                    cityCodeDic.Add("朝阳", "Chaoyang");
                    cityCodeDic.Add("潮州", "Chaozhou");
                    cityCodeDic.Add("承德", "Chengde");
                    cityCodeDic.Add("郴州", "Chenzhou");
                    cityCodeDic.Add("赤峰", "Chifeng");
                    cityCodeDic.Add("池州", "Chizhou");
                    cityCodeDic.Add("崇左", "Chongzuo");
                    cityCodeDic.Add("楚雄", "Chuxiong");
                    cityCodeDic.Add("滁州", "Chuzhou");
                    cityCodeDic.Add("东莞", "Dongguan");
                    cityCodeDic.Add("东营", "Dongying");
                    cityCodeDic.Add("丹东", "Dandong");
                    cityCodeDic.Add("大兴安岭", "Daxinganling");
                    cityCodeDic.Add("达州", "Dazhou");
                    cityCodeDic.Add("德宏", "Dehong");
                    cityCodeDic.Add("德阳", "Deyang");
                    cityCodeDic.Add("德州", "Dezhou");
                    cityCodeDic.Add("定西", "Dingxi");
                    cityCodeDic.Add("迪庆", "Diqing");
                    cityCodeDic.Add("鄂尔多斯", "Eerduosi");
                    cityCodeDic.Add("鄂州", "Ezhou");
                    cityCodeDic.Add("恩施", "Enshi");
                    cityCodeDic.Add("防城港", "Fangchenggang");
                    cityCodeDic.Add("阜新", "Fuxin");
                    cityCodeDic.Add("阜阳", "Fuyang");
                    // Values are not unique: 抚州 here and 福州 above both map to "Fuzhou", so a
                    // reverse lookup from Code to Name can match more than one city.
                    cityCodeDic.Add("抚州", "Fuzhou");
                    cityCodeDic.Add("甘南", "Gannan");
                    cityCodeDic.Add("赣州", "Ganzhou");
                    cityCodeDic.Add("甘孜", "Ganzi");
                    cityCodeDic.Add("广安", "Guangan");
                    cityCodeDic.Add("广元", "Guangyuan");
                    cityCodeDic.Add("贵港", "Guigang");
                    cityCodeDic.Add("果洛", "Guoluo");
                    cityCodeDic.Add("固原", "Guyuan");
                    cityCodeDic.Add("海口", "Haikou");
                    cityCodeDic.Add("衡阳", "Hengyang");
                    cityCodeDic.Add("淮北", "Huaibei");
                    cityCodeDic.Add("惠州", "Huizhou");
                    cityCodeDic.Add("湖州", "Huzhou");
                    cityCodeDic.Add("海北", "Haibei");
                    cityCodeDic.Add("海东", "Haidong");
                    cityCodeDic.Add("海南", "Hainan");
                    cityCodeDic.Add("海西", "Haixi");
                    cityCodeDic.Add("哈密", "Hami");
                    cityCodeDic.Add("鹤壁", "Hebi");
                    cityCodeDic.Add("河池", "Hechi");
                    cityCodeDic.Add("鹤岗", "Hegang");
                    cityCodeDic.Add("衡水", "Hengshui");
                    cityCodeDic.Add("河源", "Heyuan");
                    cityCodeDic.Add("菏泽", "Heze");
                    cityCodeDic.Add("贺州", "Hezhou");
                    cityCodeDic.Add("红河", "Honghe");
                    cityCodeDic.Add("怀化", "Huaihua");
                    cityCodeDic.Add("淮南", "Huainan");
                    cityCodeDic.Add("黄冈", "Huanggang");
                    cityCodeDic.Add("黄南", "Huangnan");
                    cityCodeDic.Add("黄石", "Huangshi");
                    cityCodeDic.Add("葫芦岛", "Huludao");
                    cityCodeDic.Add("呼伦贝尔", "Hulunbeier");
                    cityCodeDic.Add("江门", "Jiangmen");
                    cityCodeDic.Add("焦作", "Jiaozuo");
                    cityCodeDic.Add("荆州", "Jingzhou");
                    cityCodeDic.Add("济宁", "Jining");
                    cityCodeDic.Add("锦州", "Jinzhou");
                    cityCodeDic.Add("佳木斯", "Jiamusi");
                    // 吉安 is stored as "Jian"; because separators are dropped, the value alone does
                    // not show its syllables, yet it is still a distinct value in this table.
                    cityCodeDic.Add("吉安", "Jian");
                    cityCodeDic.Add("江阴", "Jiangyin");
                    cityCodeDic.Add("揭阳", "Jieyang");
                    cityCodeDic.Add("晋城", "Jincheng");
                    cityCodeDic.Add("景德镇", "Jingdezhen");
                    cityCodeDic.Add("荆门", "Jingmen");
                    cityCodeDic.Add("晋中", "Jinzhong");
                    cityCodeDic.Add("酒泉", "Jiuquan");
                    cityCodeDic.Add("鸡西", "Jixi");
                    cityCodeDic.Add("济源", "Jiyuan");
                    cityCodeDic.Add("喀什", "Kashi");
                    cityCodeDic.Add("克拉玛依", "Kelamayi");
                    cityCodeDic.Add("克州", "Kezhou");
                    cityCodeDic.Add("廊坊", "Langfang");
                    cityCodeDic.Add("聊城", "Liaocheng");
                    cityCodeDic.Add("临汾", "Linfen");
                    cityCodeDic.Add("临沂", "Linyi");
                    cityCodeDic.Add("来宾", "Laibin");
                    cityCodeDic.Add("莱芜", "Laiwu");
                    cityCodeDic.Add("凉山", "Liangshan");
                    cityCodeDic.Add("辽阳", "Liaoyang");
                    cityCodeDic.Add("辽源", "Liaoyuan");
                    cityCodeDic.Add("临沧", "Lincang");
                    cityCodeDic.Add("临夏", "Linxia");
                    cityCodeDic.Add("林芝", "Linzhi");
                    cityCodeDic.Add("丽水", "Lishui");
                    // 六安 is stored as "Luan" in the same separator-free form.
                    cityCodeDic.Add("六安", "Luan");
                    cityCodeDic.Add("六盘水", "Liupanshui");
                    cityCodeDic.Add("陇南", "Longnan");
                    cityCodeDic.Add("龙岩", "Longyan");
                    cityCodeDic.Add("娄底", "Loudi");
                    cityCodeDic.Add("漯河", "Luohe");
                    cityCodeDic.Add("泸州", "Luzhou");
                    cityCodeDic.Add("吕梁", "Lvliang");
                    cityCodeDic.Add("绵阳", "Mianyang");
                    cityCodeDic.Add("茂名", "Maoming");
                    cityCodeDic.Add("眉山", "Meishan");
                    cityCodeDic.Add("梅州", "Meizhou");
                    cityCodeDic.Add("牡丹江", "Mudanjiang");
                    cityCodeDic.Add("南通", "Nantong");
                    cityCodeDic.Add("南充", "Nanchong");
                    cityCodeDic.Add("南平", "Nanping");
                    cityCodeDic.Add("那曲", "Naqu");
                    cityCodeDic.Add("内江", "Neijiang");
                    cityCodeDic.Add("宁德", "Ningde");
                    cityCodeDic.Add("怒江", "Nujiang");
                    cityCodeDic.Add("萍乡", "Pingxiang");
                    cityCodeDic.Add("盘锦", "Panjin");
                    cityCodeDic.Add("攀枝花", "Panzhihua");
                    cityCodeDic.Add("平凉", "Pingliang");
                    cityCodeDic.Add("普洱", "Puer");
                    cityCodeDic.Add("莆田", "Putian");
                    cityCodeDic.Add("濮阳", "Puyang");
                    cityCodeDic.Add("齐齐哈尔", "Qiqihaer");
                    cityCodeDic.Add("泉州", "Quanzhou");
                    cityCodeDic.Add("黔东南", "Qiandongnan");
                    cityCodeDic.Add("黔南", "Qiannan");
                    cityCodeDic.Add("黔西南", "Qianxinan");
                    cityCodeDic.Add("庆阳", "Qingyang");
                    cityCodeDic.Add("清远", "Qingyuan");
                    cityCodeDic.Add("钦州", "Qinzhou");
                    cityCodeDic.Add("七台河", "Qitaihe");
                    cityCodeDic.Add("曲靖", "Qujing");
                    cityCodeDic.Add("衢州", "Quzhou");
                    cityCodeDic.Add("日喀则", "Rikaze");
                    cityCodeDic.Add("顺德", "Shunde");
                    cityCodeDic.Add("三门峡", "Sanmenxia");
                    cityCodeDic.Add("三明", "Sanming");
                    cityCodeDic.Add("三峡", "Sanxia");
                    cityCodeDic.Add("三亚", "Sanya");
                    cityCodeDic.Add("商洛", "Shangluo");
                    cityCodeDic.Add("上饶", "Shangrao");
                    cityCodeDic.Add("山南", "Shannan");
                    cityCodeDic.Add("汕头", "Shantou");
                    cityCodeDic.Add("汕尾", "Shanwei");
                    cityCodeDic.Add("韶关", "Shaoguan");
                    cityCodeDic.Add("邵阳", "Shaoyang");
                    cityCodeDic.Add("十堰", "Shiyan");
                    cityCodeDic.Add("石嘴山", "Shizuishan");
                    cityCodeDic.Add("双鸭山", "Shuangyashan");
                    cityCodeDic.Add("朔州", "Shuozhou");
                    cityCodeDic.Add("四平", "Siping");
                    cityCodeDic.Add("松原", "Songyuan");
                    cityCodeDic.Add("绥化", "Suihua");
                    cityCodeDic.Add("遂宁", "Suining");
                    cityCodeDic.Add("随州", "Suizhou");
                    cityCodeDic.Add("宿迁", "Suqian");
                    // 宿州 repeats the "Suzhou" of 苏州, just as 泰州 below repeats the "Taizhou" of 台州.
                    cityCodeDic.Add("宿州", "Suzhou");
                    cityCodeDic.Add("泰安", "Taian");
                    cityCodeDic.Add("泰州", "Taizhou");
                    cityCodeDic.Add("塔城", "Tacheng");
                    cityCodeDic.Add("台北", "Taibei");
                    cityCodeDic.Add("铁岭", "Tieling");
                    cityCodeDic.Add("铜川", "Tongchuan");
                    cityCodeDic.Add("通化", "Tonghua");
                    cityCodeDic.Add("通辽", "Tongliao");
                    cityCodeDic.Add("铜陵", "Tongling");
                    cityCodeDic.Add("铜仁", "Tongren");
                    cityCodeDic.Add("潍坊", "Weifang");
                    cityCodeDic.Add("渭南", "Weinan");
                    cityCodeDic.Add("文山", "Wenshan");
                    cityCodeDic.Add("乌海", "Wuhai");
                    cityCodeDic.Add("乌兰察布", "Wulanchabu");
                    cityCodeDic.Add("武威", "Wuwei");
                    cityCodeDic.Add("吴忠", "Wuzhong");
                    cityCodeDic.Add("梧州", "Wuzhou");
                    cityCodeDic.Add("襄阳", "Xiangyang");
                    cityCodeDic.Add("西宁", "Xining");
                    cityCodeDic.Add("徐州", "Xuzhou");
                    cityCodeDic.Add("湘潭", "Xiangtan");
                    cityCodeDic.Add("湘西", "Xiangxi");
                    cityCodeDic.Add("咸宁", "Xianning");
                    cityCodeDic.Add("孝感", "Xiaogan");
                    cityCodeDic.Add("锡林郭勒", "Xilinguole");
                    cityCodeDic.Add("兴安", "Xingan");
                    cityCodeDic.Add("邢台", "Xingtai");
                    cityCodeDic.Add("新乡", "Xinxiang");
                    cityCodeDic.Add("信阳", "Xinyang");
                    cityCodeDic.Add("新余", "Xinyu");
                    cityCodeDic.Add("忻州", "Xinzhou");
                    cityCodeDic.Add("西双版纳", "Xishuangbanna");
                    cityCodeDic.Add("宣城", "Xuancheng");
                    cityCodeDic.Add("许昌", "Xuchang");
                    cityCodeDic.Add("盐城", "Yancheng");
                    cityCodeDic.Add("宜昌", "Yichang");
                    cityCodeDic.Add("运城", "Yuncheng");
                    cityCodeDic.Add("雅安", "Yaan");
                    cityCodeDic.Add("延边", "Yanbian");
                    cityCodeDic.Add("阳江", "Yangjiang");
                    cityCodeDic.Add("阳泉", "Yangquan");
                    cityCodeDic.Add("宜宾", "Yibin");
                    cityCodeDic.Add("宜春", "Yichun");
                    // 宜春 and 伊春 share "Yichun"; building an inverse dictionary from these values
                    // with Add would throw ArgumentException at the first repeated value, which is
                    // the "Fuzhou" of 抚州.
                    cityCodeDic.Add("伊春", "Yichun");
                    cityCodeDic.Add("伊犁", "Yili");
                    cityCodeDic.Add("营口", "Yingkou");
                    cityCodeDic.Add("鹰潭", "Yingtan");
                    cityCodeDic.Add("益阳", "Yiyang");
                    cityCodeDic.Add("永州", "Yongzhou");
                    cityCodeDic.Add("玉林", "Yulin");
                    // 玉林 and 榆林 both give "Yulin"; only the Chinese name tells these two entries
                    // apart.
                    cityCodeDic.Add("榆林", "Yulin");
                    cityCodeDic.Add("云浮", "Yunfu");
                    cityCodeDic.Add("玉树", "Yushu");
                    cityCodeDic.Add("玉溪", "Yuxi");
                    cityCodeDic.Add("镇江", "Zhenjiang");
                    cityCodeDic.Add("株洲", "Zhuzhou");
                    cityCodeDic.Add("淄博", "Zibo");
                    cityCodeDic.Add("遵义", "Zunyi");
                    cityCodeDic.Add("枣庄", "Zaozhuang");
                    cityCodeDic.Add("张掖", "Zhangye");
                    cityCodeDic.Add("漳州", "Zhangzhou");
                    cityCodeDic.Add("湛江", "Zhanjiang");
                    cityCodeDic.Add("肇庆", "Zhaoqing");
                    cityCodeDic.Add("昭通", "Zhaotong");
                    cityCodeDic.Add("中卫", "Zhongwei");
                    cityCodeDic.Add("周口", "Zhoukou");
                    cityCodeDic.Add("驻马店", "Zhumadian");
                    cityCodeDic.Add("自贡", "Zigong");
                    // This is the last entry, so under insertion-order enumeration 资阳 ends the
                    // list that CityList builds.
                    cityCodeDic.Add("资阳", "Ziyang");

                }

                // Returns the stored instance, so entries a caller adds or removes persist for
                // every later reader and feed the next CityList rebuild.
                return cityCodeDic;

            }

        }
    }
}
