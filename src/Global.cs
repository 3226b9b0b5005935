/*
 * Holds the static state that the scenes share and the helpers around it. g_readUserData and
 * g_saveUserData move the coin, level and sound fields to and from PlayerPrefs under matching
 * keys, so a new saved field needs a line in both. Every sound helper goes through g_audioManager,
 * which must be set before any of them is called. The t_ fields carry results from the board to
 * the finish screen, and the store, share and ad helpers are one-shot calls.
 */
using UnityEngine;
using System;

/// <summary>
/// 全局数据: the state that the scenes share (script, progress, coins, sound) and the services that
/// they call (saving, sound, store pages, sharing, ads). Set up by the start menu on launch.
/// </summary>
public class Global {
	// 首次启动（StartScene.Awake 之后置 false）
	public static bool g_powerOn = true;
	/// <summary>
	/// g_getCurrLanguageType overwrites this default as a side effect, so later readers of the
	/// field see the last detected value.
	/// </summary>
	public static MyLanguageType g_languageType = MyLanguageType.LAN_TYPE_CH;

	// 用户数据
	public static int g_jinbiNum = 0;
	/// <summary>
	/// Saved under the key enablePassNum; it starts at 1 here and also when g_readUserData finds no
	/// saved value.
	/// </summary>
	public static int g_currEnablePassNum = 1;
	/// <summary>
	/// Only g_playSound and g_playBGMusic check this flag; g_stopBGMusic ignores it.
	/// </summary>
	public static bool g_sound = true;

	// 当前关卡
	public static int g_currPassNum = 1;

	/// <summary>
	/// Must hold an object that has an AudioManager component; while it is null, every sound helper
	/// throws on GetComponent.
	/// </summary>
	public static GameObject g_audioManager = null;
	/// <summary>
	/// g_shareClick calls through this field, so it must be assigned before any share.
	/// </summary>
	public static cn.sharesdk.unity3d.ShareSDK g_ssdk = null;

	// 结算界面用
	public static int t_starNum = 0;
	/// <summary>
	/// GameCtrl.showFinishDlg fills this and t_starNum just before loading "finish". With 90
	/// seconds played, t_starNum starts at 3 and drops one for passing 60, which gives 2.
	/// </summary>
	public static int t_citiaoNum = 0;
	public static int t_currJinbi = 0;
	public static int t_adsRequestNum = 0;

	// 混淆字: the filler characters of the options, one set a script, at least 2013 characters each
	public static string g_confuseStr = null;
	public static string g_confuseStrJian = "加息氨盛央诀显禾冒丙猾战挞颁舟荆迁设减钠曼慨捡乓改瘴吊幌纱摧苞寒锣迷鼻拱黑戴衬悔鸟化倍磊剐蝉彩拙反离酪涤试释浆麻沧宾痹疲衍淬砂饮页墓踊硬邯晴骨寇损卸汗怪沸飘僳瑶悄罕籍郊娥历岔尾蚤融拉誓膨止侩靡仗腋涨屈诫勃掩毒鸽筹亮逸淤碰拴碌则躲戳情盯脐矽穿睫低继恫添柏坦鸣狮丈舰副检苫矢畏辈垄占嘛朝钳岂侥吵瓢察夏引胆共邪触浪竖誉裳硼炬棺摈宛雀厚稳姿币肇豪乍乎约向牺蜕压怒淹渔哥瑟秤催捌少刑活宜慕恢琅纤半只均者铆苟手揖寥途罚参丹膏淀儿卵春烃渺误扰哟仪穴鹏啸尤疵哭娶烂庸接持伐馁纫烟槽磐跃批组肚具警绣巳闰周坐跪身谬彬间屎焚浚晶奔贼食熙椿右镭颤钒陵薛拘贰积刃喝寓协钙迄书甸臭伟惠房蛤稗帧为砒氏梭质盎贞棕烧敬茫替熬惯卞溪浑棘些郡烷猜呀肮尔撂喀幻糟噬肋订忱炼眨秧价街疡堕懈截旬淆既商服秀迫圃氦褥锹疑世暖澳饭揍怕粥仑辕冗和渊挣讥韵簧邓答魄毛香戚汇佩领致示缎嘉诞兑鸵基守赶鄙莆哆萎令件石耍瞻咨媳印胺赡喂在巩玲叛或泥衰细泼贵挎撬吃碘獭罢蔼嗣梦叉溅灾乖户苑包奢埂凡柯腑亲蔷科樟进李俱欢容溜酝猪补仍玖侠审敞位璃阿坝蓬瘫搔正槛汪滤销贤匿菏磁读锨掏流仙袄琼农萄畸杰龋拼赢柒竞邑酞嚼猖洁影驾标陶族嗅镇舆侦蓖乙曾砍佬开挟窄姜糕窍抗沾惺您血汐赦炯握廷尊蓟囚总秦犁儡缝悲德铁份津弟烁玉彭痢山九锻搭锑道氧规撼康谗购湾珠车惮岁喉昧涩药屉厕增驳笨把茶愤哗燃捏蔗醛边缄赞证郝斤篆缴伺涝圾亭际楞艇煮姬菇涉佑瘟郭吏痰皖隔拟抠诽享往郸陡篓洞氓垢遗皂巷状磺迹凛怠痔陇坊计啼丫蜒帮诵煌茄伶起饯葱匡台敷抱梳轨录钨佐扩果去茂绷景棠砖骄阀咽缺用奴埔膘汤埋怀角凹钱臣事狱诲阜饲爷肛潮疙靖选妄欠除建临奥垦盖叔捆界淫绚匹求妇迪辅直峦别猴键柔缨涡涪颐胜敛诡画招洋瞬敝纹黍莽酚坛旋浊暗摊呻绳图当汽棒慰锌肺煞辞藩詹脏驯伯眠磕巫奶张弛妆糠屋们火之仇雹仲翠靠奇贮公卿榴皑拨俗量腾玻乾门欲航卡乐铡嘶束瓦荤债绪双毅抽院歪文祷磷懦菱凳恍颅嗽叶任侣壶链磋倘假暇杆探厘行吝明默曲屿炊武哦每彼蝇皋熏挖沪淮龟灭缀蚊负郧撤侨符冕浩耸染西亏所沽段遁争伎肠库茎霞务兰席炽掀伞髓硕羞昨凤署妹疽馆舶择卖疟俭缆严坷戎职契蒂渡尽驹赵嫌诺主鹅笛寝遏亡两坎肘摹扇有焙垣拳宙裴星孔尖唁酌斡旗速观君纺片出难竹氛吴官究泅舌萧览痛臀谱啪匈蜂折咳着吸丝描番臂拓赊实三慎羹跺纷隶粪惧幸宇尚刮砚恨焦桑瞅蒸员挑不爵睹六咎榨弓群丧贝厩饱譬搀耀堑纯冶癣洛浓匝污琵孪臃养匆鲁彰笋幕炔帅叠娄渴甚次年裔漠擂呸兄揣谓霄泵塞涟语胁莱射础袱今腆磨矩厄经淌骸促涯码岗秸篡档陛傻序解笼企厨笆谢抖匠窘祟亿蔚海谚镁孰瞧月落挤叭庭桌窑胯逢即恕壬丛凌乡党剂宗声派哮砧墒轮攘疹万椭慈脂哉芒旷望莹悯熄凉本剖绑监劣写施童史虎崇搁余予聚缓姆咏羌恬煽赣邱漓空篱绊索涕钧广见时震法紫殖讽骤滞禄窖缕给某牧愉长吨腰枪蛛蜜级掖嚏赫庶缉挽枝鲤牙而薪阅饼议卉第怯泪庄载父真透栏讶扦堪艘碱蔫龄弘含茵薯波船慌最槐僚轩颧狂窥蘸咒顽全驭颓艳洼秃奖絮铜歹舷因殉丽典脊劳戮名受辛剥攒苗牡古绢粗纂霓的举她偶电侈勤拽冈秆夸人鹿危畅投遂扳么以缩疫平挫满臆买回依混刹革矗肆缅涎秘跋等铅牲壕酵迭让斟轧撰早畜倡坑燥骡缘壹挂洲尝异湛侧拍土喷氖滓幼艾轰敏恃赘戏逃漆吕拷厅据爪师备乘枉清败仟奈虾橡酥潦准娘遍刁浙灰檄剔晰宽榷都畔制属故勺济挚扎傀贬宪蓝碉藤谣咬俺南侮腐扬筒宋搪肯节挨啡团噪颊迸棍江贫铰溢衡爱卢誊杜费罗鳖祸桂瓤御恼客帐卜盾列耗善银宵田泊译郎掂性甫彝箍稿夹淖奎撇知枢琳是元物训过眉孽封淄窝诉摆蔽喊捅走湖返私目诈驻终胖寄捎抑赋诛播很驮词贯徘辩藻晒后利铺忻八律维烘测梗茹撑鹤池翌班忽违粱铣他部焕耻胶趟抹潜镊樱顶老合虞廉倒狐访壁护洪城锤够醋操捻肌闪泞剿扣版套佣萝菩藉伴完蓄冲雨疚幅联介狼逾烈岳伊供爽囤藐邮诅个漫底夯惦掘需徐桐逗贷冀舜襄整疗相撕嘴硷聋犹殆励运卤傅游县鸥址遭梧雄胚能芜捂陨颜征熔挠若降窿舱祥祁履邹滁便桓疯纸步瞩唇焰普旁尧虽馅锥瀑大屯肿枚垫洱锭怨儒肥馏扮逆藕动炮到哪俩宁氢述纶久炎崭小芋偏河椒秋悉仔穆霍杠旱斋钢孵凶缔问排窗逝托白榜稻乒苹独帜抒义却瑞跌兽秩渠鹰鲍弹饿端退嘘未杂马困屠逞较娠蛰字贩蒙釜挝迢想块打暑成虱形近视锰唉汝陕觅讣姐伏茅延倚跟掣眷静兔叙炉浸蓉坍否貉貌涣蝎杯北斩漾模扭斧勾休盂涌召瑰墟拂雾校宣撒仰神狡娜限啤跑攻下臼蛾觉纽嘿袒翅诗吉液戊暴僻踏碟掷潘咐傍狞对态燕盟鸿唯仅翁云筑惩歼幂眯馒妙蚁瘁待煤娟韧精悍恿钉炕腮干柴保洒捐传烹原洽啊串铂惹罩刺敦刘竿蹭锋惭篮申弥创愧赖辣盔其猩做值幽抡膊围颂授扫镍姻苔氮践掐辱俊陪注钓隘凰亨菲区验勉巴固淑股猿樊陈董姑刻喻随局莉题痪屏营廖鸦嫡吁患瓶谰郑剁澈钟悠矿蜡害巍捣贿系葛材摩存阮额旧络蚌京税预苦瞳辉陋哑酸峭始甲滔豌蔡草数叹酶胡畴噎碴掠信钦牟券径谭巾兼逊吱效腔七夕抄水必连抿侗紧舞夺自碾助产如会路蛙晋诱莫爬疾抢尘辊镶唐方泻酣及踞氯找壮脉艰现撩咆溯陌嘎僧踩器灿跳聘锄楷粉生著擒床妨算寻畦家浅搓披雕粒婚灯音欺濒更病阔请鞘残茁足晌邵恭窒耽讫奄财粮婆赤硅诧例鳞诚毙搞嫩渣擦青攫稠砰崖铲冰仕坤东盅蒋";
	public static string g_confuseStrFan = "栗憾丫滿簌啁璟耐敢用香麴嘰刈齜袂瑛暝烈絰戟寇涔須冠爐呱叟塵杠手盈尊港仟恃苛牠佞哪視倣付牽柵旬同髓泣痔淄侖粹箕疸廁在氾另嫉癌沁嘈嚮薛筐甕濾疢萱是惚儈諷砍枸牧徬需翳禁盹悚祠拆窒忖輜蟾鉛梱碧嗡蘚推氯瀾蟒懸裔般丟癆岫姣吵莖鍊薺圓製割贈招快葫坤溼嬴妊胰例朗孤澄仆廠琥漫攔畝亭浚夤瑭鄰丘陶麒惑考痴溴秦肉愚弛濁嬸肛恪諱妙渚蒐鞭彆嗯區柞玉請賄赳震蠶司籍穿鏘迢懷縉憊線曙跛濮蹤奎嘔佝步工慘錳孫購筏哩涮燐友蠡國藻摒按綻襄莆箴果各罕垂呸昏堤弄犛焙噢辟濺豁嶽嗥螃簣戒戚裡淋獵紙免枇萋酬濡多雄攀塚矚底凰財餐鄞飾齧鸛炫榛琛民涕瘧疝執訌仞蹼犒墾形職烯死武通屨偺枕崁遁紆額褡剃煥膀取听輦唏況宦內齟踟塑筵劈闢叉譯鷹態送揆樅大毒幼擇娠息衡夠褐划檜刃昊蚶婁冤藕稱琅妹串脖鏜糠栓翁糝押諳耘懦蕈晅幛表頭搆楷甭頑硿賺睽軸尸沼躡閏孿婿鯉鈿耶餽飄弱疇剜使汶搖援穆楣套剽連躋盡忿案角怔膝峻綽叛卡暖拄輛逐珪煽蝕顛罐曄懣亡寡鄱繭恨販韌宴菽裳橄搬炬掘筷兌劾噴五刀遣欽寺病簿枴頁嚥文摔弈氓帷隹罪碌張嚴荃盔動倒鉍造璽聽仳酩針濂槌灰醋紮丁云嗑履厭麵特調啾臻燕菜羿抄帖澦撈野澴孑萵距撕峨胱裒惹檯溢逅鄹嫻祚汗胴殯殊扒撫饞頻鐘覲贏可轅蹴將淨娼諦靡疼垣粱崖騙錠詖彌撿摭邕駑瑩鑾挺蜈齲羨略猛肫王阬熟盲荏函貌鎳嗎笞奩陣彿汾樞阮縲洞看屜曳拽蝗癮臣芍鼻訂棟嘉膽漿妃蹶伏冬之屹矽飛跟評藺詰它浬繳囁竽茸欐粉遢涿屐瑾朔瓠瘟躑徐拾旖臏鋁牯眺廢談宥萸悼炊糖豎肝尚頂宗插持謝譜縈蘿准庫訟私霹陬沫晃樊檣燦夫銓卿經趾溪畚抓排墦芭毛緒洹喀髯豔梯狩解敞凸起憐戀神杯濯詬穢跚業旦慼悲倖站士痱血磁霤奚俏鄙蕾品耳姥迴壓賬睪圻疳訪小悠剌翟晞舀齋孺媾號係佰長瓖喫札貞琉閘擷養迎謊漱習洩倌瓏績誥史閱蒿握狗幢嚏癱也寫榮漏箱赤煨巴鋪踹爭塹技析饉羸擘交渭庶駙腕孽利纓崆魯棍宰欄吼曰麝沅崗源驕急舅逢入示隙荸數皮痰棲雙禹婪焉鏟趕蒸螂娜韻儡裯鍚呂龐蝶鋰邢覓週貨侍唁傢閨蟑遍喪迤聆汰憔桃歙勃慧瓷錄訢琪盜蜊邈希儔郵棗卯櫂咧懂蔑韋值洶煮靨鋒俟瀕臼稔芰渴紉酷路奮教嘹故忠承騷捍汍掖記機噯涼曆吾激僱鳶豪鞘鱸臥艋棧假殃仿譏愕辜烤淺營帶鉗灌照兩弦衷偌礫璜逶鑑拚侈腸旺諍莎密巒甥察罈代鬆話灑傻遲悵泰磴黴駟溫雌柒堆泛廈囤腌讀玨齒柙酌蛾摑羲淤碼羯楊鈍霑竺纂彗壩憑輓湣枓央蔬摟獐僕氳庠拔玫絆祁匏錦醬廓柬矯茉砠兢含鏽鯀潰伋售帑釣骨鏢恍賂劂乏陛毋嵩早臨督志薔嬰幅超癟魅塊堯燸繁抆傚孀凜筍訾裴坡雩彫榣折蛔鍬硝猙傳閻妤銻翮功僭羚鎊諜梅斡夾邵草潮痛偕放豈戮玲杜氈廄咯罟杉辛奴墓鴒胳陪煩坑廾賴宜砰郢僵醜遭珀穗棕膊稜櫝嵇捕巳瘠髑聯掩肢挈蜥遂攸軟簑足效鹽演隆膩議屢奠躲躉諉蔽扭曩穩揀敖賞朦猩撼舂冉新尺氨袈諾漪瞑瑪陋吳姜謹蹕倏倨等癒碰潛嫩哉虞痊悽異壬嘮殤堅洪玆熄躂板艷癩肪瓤顧厥紜單屋窘絨蹙汕怡縿睥籠湛捎薊樑胤蓊恣褊夔盛檐昂踴瀛由隸唇典綁理籤簷侶覺稽殺濤瑟寄鉼涌蛟貧要皆鮮膂穴完凍躪倥莉勵詳掀敔鵲攤蝓詼餾編瞪蔥窯眠龜瞎灸燙鮭擰硃卒捏淚喊琴網輯方繩溉童映啊束韉萌乳側噎鈣卸努聖龔咳咨接違勝質百稼億凶晰遽劊錘戡沃愉鎂愜員褽娥嗶姚妨遘渝燃湊丰京瑁漠秒素坷載蠔鏡攪蠍默糸惋證嵌鼕蟋柯囈江顆嚨如間糊勤耋靈藐匕苞猶箔鑠橘撮殿喂崙熨兜齬漲他佃諛蒂仄畸腋橋縞閣彪驚袱戊呼蘋哼擔樟導掙資岡雇鐳蒙柿慣旁譴轎旋巧瞠梡咀敵臃臂凡脹勳青糢磊銖慾恿耗九泖緘襖栽匆炤益慎秣闆苔卜鹿暴庚狀寓本射洵跪離菩御曦任戾蚱紅寨黛艙潔伍霞淵刮錮邶趨挂奕根萍斛感攝綸袖禍騎器擱玷期詁空讓餘颯今召盃磅籮重沱輔粥鏨鷓鰥飲晉慇邁侵襲矛若膘找泉陽弗藷壽軌笨暇辨弓喻踞苯字彥隕佛舢冷餵公迥趟舷暸嘴全倪劫砲摹登盞詛擲奄淪胚蟲缽巡郃沿四降虺佐床拷杏圯街席嫘費紋惆勿撙燻孱暍胯卅褓鬨吧轍鬲芸紳舫淹謫術曠謗怒誌或湩糧黌屎掣兔祉味唯餚髻瘡居甫挪誑窺鰓荻磬賒纜浹釩繞玖票犢傀便繒瘴酣蘗藩黎霍傾著鴃冀爍爵馨鉑腴馴砸陸圳篛溜喋欖圾市倀肺襬兆轡忘禧極飪聱骰盧邐楞灼緹鶴晶卑朋妻壟雉炎途匹菔鈔姊黍那絡絀貳腹蒜媛釙獰鶉蕩鎬幌胛砷葩戰釀紫容咻盼難咽芟險刷靠隊屁碣耦仁孔里愴愆岳醺罰闋貊飴咋綢鐸補擺爻豆易弩綞駱適礙復望篁低紐榫耀魘河椒阜頜潘篦掛沘與伺滷鋼蚤箇款人靶孵渥侮能虎揮燬轄巷舟啞軔練鴣備蚣鉀寮芳背斐倫褥牙丕鯧縹番買阻扁靛蟯瞿辮津餛芬噤蕭嚐麂總槍窄善瞥塋傭徊濃飢拇唬貿范德吭漁恕螻噹火媳增咎贓隄俎戈貂怖嫵瞧棚虹踢荀鞏瀨鬚但殷湖殼惱焰蹈汞皂曾啪遏訖砂礎奉崑僮勇扛欠鼓曼孜嗓魎瑯一宏乩遊籌扳怩都南守羌后氫榕渡岔晝梨棄敏溶鄴爨纏竄堠伊踫銀綠嘛訴點墜良狽獅零基剿鰱咚下剝英沬蜂簍測丐柱聚昱鵝杪住始既從闖魁健眼槽俳搭櫃蚵檔侑鎚個搾液齡抨色魔簧捨械畎賢迆埂樺姻刖痘決頒拘陘幃弔訊誤顎掠皺唆魚濟餃筮瘉桀撰蝸吐夸蜜慝智郎告艱并報遵絛程詢迷廟荒浦斂巍螞矮歲擁羊認句終牌姒茶凝抹顰蛤韁朵雷埃創蔡蚪薩皖鈑悖碑西炭禦憬沸豫疫悔勒唾礦臢惻浙瓢莒馭韶硯兗嗷危煬因潯慄坍婆的滴霾肄岐泗餉戴滅栩睫沖塌咄粗娓些鴿楹永帥申梵葬稞合鱖鑲幗截後驅禿爺環匡脩搔即洽戍第訥你叩城華邋冰腮啖吸匯殮朴瓦竭晤姆驀盎";

	/// <summary>
	/// Traditional Chinese is the only system language that selects LAN_TYPE_CH_TR; any other
	/// language, including non-Chinese ones, falls back to LAN_TYPE_CH.
	/// </summary>
	public static MyLanguageType g_getCurrLanguageType() {
		if (Application.systemLanguage == SystemLanguage.ChineseTraditional) {
			g_languageType = MyLanguageType.LAN_TYPE_CH_TR;
		} else {
			g_languageType = MyLanguageType.LAN_TYPE_CH;
		}
		return g_languageType;
	}

	/// <summary>
	/// Missing keys give 0 coins, level 1 and sound on. Sound is stored as an int, and any stored
	/// value other than 1 reads as off.
	/// </summary>
	public static void g_readUserData() {
		g_jinbiNum = PlayerPrefs.GetInt("jinbiNum", 0);
		g_currEnablePassNum = PlayerPrefs.GetInt("enablePassNum", 1);
		g_sound = PlayerPrefs.GetInt("sound", 1) == 1;
	}

	/// <summary>
	/// The keys must match those in g_readUserData exactly. Save writes them out at once instead of
	/// waiting for shutdown.
	/// </summary>
	public static void g_saveUserData() {
		PlayerPrefs.SetInt("jinbiNum", g_jinbiNum);
		PlayerPrefs.SetInt("enablePassNum", g_currEnablePassNum);
		PlayerPrefs.SetInt("sound", g_sound ? 1 : 0);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// True the first time it is asked on a calendar day; that day is saved at once.
	/// </summary>
	public static bool g_dailyAddCoin() {
		// This uses the local day in a fixed format, so plain string equality compares days. A
		// first call on a day returns true, a second call returns false, and a call after midnight
		// returns true again.
		string today = DateTime.Now.ToString("yyyy-MM-dd");
		if (PlayerPrefs.GetString("dailyCoinDay", string.Empty) == today) {
			return false;
		}
		// The day is recorded before returning, so it counts as used even if the caller never
		// grants the coin.
		PlayerPrefs.SetString("dailyCoinDay", today);
		PlayerPrefs.Save();
		return true;
	}

	public static void g_playSound(string name) {
		// With sound off, the effect is skipped without any call to the audio source.
		if (g_sound) {
			g_audioManager.GetComponent<AudioManager>().PlayAudioEffect(name);
		}
	}

	/// <summary>
	/// With sound off, no music starts, but music that is already playing is left running.
	/// </summary>
	public static void g_playBGMusic(string name) {
		if (g_sound) {
			g_audioManager.GetComponent<AudioManager>().PlayBGMusic(name);
		}
	}

	/// <summary>
	/// Because there is no g_sound check here, this also stops music that started before sound was
	/// switched off.
	/// </summary>
	public static void g_stopBGMusic() {
		g_audioManager.GetComponent<AudioManager>().StopBGMusic();
	}

	/// <summary>
	/// Shuffles the first n items in place.
	/// </summary>
	public static void g_randomArr(ref int[] arr, int n) {
		// This is a Fisher–Yates shuffle over indices 0 to n-1. Range's upper bound is exclusive
		// for ints, so i+1 lets an item stay where it is. For n=3, index 2 swaps with 0..2 and
		// then index 1 swaps with 0..1. Items past n stay put, n of 0 or 1 changes nothing, and n
		// greater than the length throws.
		for (int i = n - 1; i > 0; i--) {
			int j = UnityEngine.Random.Range(0, i + 1);
			int tmp = arr[i];
			arr[i] = arr[j];
			arr[j] = tmp;
		}
	}

	// 评分: this game's store page
	public static void g_marketClick() {
		// The store link is built from the running app's bundle identifier and handed to the
		// operating system.
		Application.OpenURL("market://details?id=" + Application.bundleIdentifier);
	}

	// 更多游戏: the maker's other apps in the store
	public static void g_myAppClick() {
		// This searches the store by publisher, using Application.companyName as the name.
		Application.OpenURL("market://search?q=pub:" + Application.companyName);
	}

	public static void g_shareClick() {
		// The text comes from the localization term share_text in the current language, and g_ssdk
		// must already be set.
		g_ssdk.ShareText(I2.Loc.ScriptLocalization.Get("share_text"));
	}

	// 插屏广告
	public static void g_popCPAD() {
		// Each call makes one interstitial request, whether or not an earlier one has completed.
		Ads.requestInterstitial();
	}
}
