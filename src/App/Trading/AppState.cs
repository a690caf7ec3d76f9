/*
 * Holds the program's global settings and session state as public static fields of one class, so
 * any code can read or change them without an instance. Each field gets its starting value from a
 * static initializer the first time the class is touched, and nothing here synchronizes access.
 * Nested structs describe the signed-in operator, company details, progress ranges and line items.
 * The connection objects start without connection strings.
 */
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Collections;

namespace App.Trading
{
	public class AppState
	{
        public static string softSb = "创管";  //软件名
        public static bool haveGzgl = true; //工资管理功能
       
        public static bool isUpanBan = false;   //是否是移到U盘中运行版本
        public static int iPrintZbMc = 1;   //是否打印账本名称

        public static string SoftTitle = "ERP系统";
        public static int iCanSelectGsmcByPrint = 0; //打印商品明细时是否可选择是否打印供商名称
        public static int CnDbType = 0; //数据库类型sql或access 

        /// <summary>
        /// Never assigned here, so it starts as a default CompanyInfo with every string field null
        /// until something fills it.
        /// </summary>
        public static CompanyInfo softuser;     //软件用户信息
        public static int SoftType = 1;     //软件类型
        public static int ClientCount = 5;      //用户数
        public static int IntZs = 398;       //增商标志
        public static int IsTrial = 1;      //试用标志
        public static int IntExitToUrl = 7;     //过期访问网址标志
        public static int DBver = 6688;        //数据库版本

        public static int CurDB;

        /// <summary>
        /// Unlike DbProgress it has no initializer, but as a struct it still starts with min, max
        /// and cur all zero.
        /// </summary>
        public static ProgressRange MyProgress; //进度条管理
        
        public static string myname="zed";   //自已的曾用名
        public static int mynamelenth = 3;
        public static string LicenseRemark = string.Empty;    //备注全局变量
        /// <summary>
        /// These four run as static initializers; if Decrypt throws, the runtime reports it as a
        /// TypeInitializationException and AppState stays unusable for the rest of the process.
        /// </summary>
        public static string MyUrl = belbenor.StringCipher.Decrypt("");  //自已的网址
        public static string MyQQurl = belbenor.StringCipher.Decrypt("");    //自已企鹅
        public static string MyEmailUrl = belbenor.StringCipher.Decrypt("p"
            + "UcYcLvc+KocZp"
            + "n6tIbyl"
            + "GCEOiSE3+/3");                //自已的邮箱
        public static string MyWangWangUrl = belbenor.StringCipher.Decrypt("");    //自已的旺旺
        public static string MyMsgInfo = "此版本无此功能,如有需要请与软件开发商联系!我司长期承接软件功能修改,软件全新定制开发业务!\n客服QQ:100000 客服热线:000-0000-0000 网址:www.softvendor.example";

        public static int nodog = 0;  //非狗为0,狗为1

        public static string SqlStr = "";   //自已构造的sql语句

        public static string cnStr = "";
        public static string AppPath;
        public static string ZbFilePath = string.Empty;

        /// <summary>
        /// Created with no connection string, so ConnectionString has to be set before Open is
        /// called; each of the four objects is one shared instance, so a caller closing or
        /// reconfiguring it affects every other user.
        /// </summary>
        public static SqlConnection sqlCn = new SqlConnection( );
        
        public static SqlConnection sqlCnTemp = new SqlConnection( );
        
        public static OleDbConnection OleConnection = new OleDbConnection( );
        
        public static OleDbConnection oleCnTemp = new OleDbConnection( );

        //操作员属性
        public struct OperatorInfo
        {
            /// <summary>
            /// Because OperatorInfo is a struct, CurrentOperator starts with OperatorId 0, null
            /// strings and both flags false, and AppState.CurrentOperator.Name = x writes the
            /// static field directly, while editing a copy held in a local leaves the session
            /// operator unchanged.
            /// </summary>
            public int OperatorId;      //操作员ID
            public string DeptCode;   //操作员编码
            public string Name;      //操作员名称
            public string Password;      //操作员口令
            public string Remark;      //备注
            public bool Disabled;   //是否可用
            public bool HidesCost;          //是否不可查看成本价
        }

         //操作员属性
        public static OperatorInfo CurrentOperator = new OperatorInfo();

        //销售精度
        public static int XswSl = 2;
        /// <summary>
        /// Each precision int matches the digit in its paired format string: XswSl 2 with C2, XswJe
        /// 3 with C3, XswDj 1 with C1. C formats as currency in the current culture, so {0:C3}
        /// shows 1.5 as 1.500 with the culture's symbol; changing one of a pair without the other
        /// makes them disagree.
        /// </summary>
        public static string XswFmtStr_Sl = "{0:C2}";
        public static int XswJe = 3;
        public static string XswFmtStr_Je = "{0:C3}";
        public static int XswDj = 1;
        public static string XswFmtStr_Dj = "{0:C1}";

        public static int mrRkj = 0;    //默认入库价格
        public static int mrCkj = 0;    //默认出库价格

        public static int INoOut = 1;   //序号是否有单价(0不输出1输出)  
        public static int INoOutDj = 0;   //序号是否有单价(0不输出1输出)  

        //错误单据id
        public static int ErrDanID = -1;

        //报表文件存放目录
        public static string RptFilePath = "D:\\newvoid\\donet\\MivoVex\\MivoVex\\MivoVex.UI\\";

        
        //是否打印logo
        public static int PrintLogo = 1;

        //是否开启库存报警 2010-11-19+
        public static int OpenKcbj = 0;
        //是否停操停销存报警 2010-11-29+
        public static int Tcts_Kcbz = 0;


        //是否打开快捷菜单
        public static int ShowLct = 1;

        //提示框设置
        public static int ShowMsg_sctzd = 0;//提示生出
        public static int ShowMsg_khdd = 0;//客户订单提示
        public static int ShowMsg_cgdd = 0;//采购订单提示

        //分摊方式
        public static int zkRk = 1;
        public static int zkCk = 1;
        public static int fkRk = 0;
        public static int skCk = 0;
        //自定义一
        public static string DanRkZdy1 = "自已设置";
        public static string DanCkZdy1 = "自己设置";
        public static string HpZdy1 = "自定义一";
        public static string HpZdy2 = "自定义二";
        public static string HpZdy3 = "自定义三";
        public static string PrintLogoFilename = "plogo.jpg";   //打印logo文件名
        //入库单
        public static string danMxz1Str_rkd = "自定义一";
        public static bool Rkz1Tb = false;  //单据中的表尾项是否可由表体中取数据
        public static bool danMxz1Show_rkd = false;
        public static string danMxz2Str_rkd = "自定义二";
        public static bool Rkz2Tb = false;  //单据中的表尾项是否可由表体中取数据
        public static bool danMxz2Show_rkd = false;
        public static string danMxz3Str_rkd = "自定义三";
        public static bool Rkz3Tb = false;  //单据中的表尾项是否可由表体中取数据
        public static bool danMxz3Show_rkd = false;
        public static string khInfo_rkd = "地址：您的联系地址 电话：您的电话号码 传真：您的传真号码";
        public static string Djmc_rkd = "入库单";
        public static string Qzw1_rkd = "送货单位及经办人(签章)：";
        public static string Qzw2_rkd = "主管/复核：";
        public static string Qzw3_rkd = "收货单位及经办人(签章)：";
        //出库单
        public static string danMxz1Str_ckd = "自定义一";
        public static bool Ckz1Tb = false;  //单据中的表尾项是否可由表体中取数据
        public static bool danMxz1Show_ckd = false;
        public static string danMxz2Str_ckd = "自定义二";
        public static bool Ckz2Tb = false;  //单据中的表尾项是否可由表体中取数据
        public static bool danMxz2Show_ckd = false;
        public static string danMxz3Str_ckd = "自定义三";
        public static bool Ckz3Tb = false;  //单据中的表尾项是否可由表体中取数据
        public static bool danMxz3Show_ckd = false;
        public static string khInfo_ckd = "地址：您的联系地址 电话：您的电话号码 传真：您的传真号码";
        public static string Djmc_ckd = "出库单";
        public static string Qzw1_ckd = "送货单位及经办人(签章)：";
        public static string Qzw2_ckd = "主管/复核：";
        public static string Qzw3_ckd = "收货单位及经办人(签章)：";

        //单据信息
        public static string btInfo_rkd = "白联：存根  红联：供货方  黄联：仓库";
        public static string btInfo_ckd = "白联：存根  红联：收货方  黄联：仓库";

        public static int RkdMoreRow = 0;     //入库单超出预计每页行数后，最多能续的行数

        public static int CkdMoreRow = 0;     //出库单超出预计每页行数后，最多能续的行数

        public static bool NowgSlDaYujhSl = false;  //当前出入库商品数量是否大于预计行数

        public struct PriceItem
        {
            public string Name2;
            public decimal UnitPrice;
            public string Remark;
        }

        /// <summary>
        /// Amount is stored beside Quantity and Price and nothing here derives or checks it, so a
        /// caller changing Quantity or Price must update Amount itself if they are meant to agree,
        /// e.g. 3 at 2.50 would need Amount 7.50.
        /// </summary>
        public struct StockItem
        {
            public int ItemId;
            public decimal Quantity;
            public decimal Price;
            public decimal Amount;
            public int ItemKind;
        }

        /// <summary>
        /// A default instance has id, jclx and all nine decimal fields at zero.
        /// </summary>
        public struct hpkcAllInfo
        {
            public int id;
            public decimal d01;
            public decimal d02;
            public decimal d03;
            public decimal d04;
            public decimal d05;
            public decimal d06;
            public decimal d07;
            public decimal d08;
            public decimal d09;
            public int jclx;
        }

        public struct ScInfo
        {
            public int hpid;
            public decimal ProducedQuantity;
            public string ProductionNo;
            public string Status;
        }

        public static bool zlShow = false;

        public static string zbMc = string.Empty;
        public static string zbPath = string.Empty;

        public static int zbSl = 1;

        /// <summary>
        /// Held as a char array, the form String.Split accepts for separators, with the pipe as its
        /// only element.
        /// </summary>
        public static char[] ch = new char[]{'|'};

        /// <summary>
        /// * and # are the Access (Jet) SQL forms of the LIKE wildcard and the date-literal
        /// delimiter; SQL Server uses % and quoted dates instead.
        /// </summary>
        public static string likeStr = "*";

        public static string dateStr = "#";

        /// <summary>
        /// No code here keeps cur between min and max or min below max; whoever sets these fields
        /// has to keep them consistent.
        /// </summary>
        public struct ProgressRange
        {
            public int min;
            public int max;
            public int cur;
        }

        public struct CompanyInfo
        {
            public string mc; //名称
            public string Address;        //地址
            public string Phone;        //电话
            public string ContactPerson;        //联系
            public string Tag;        //编强
            public string other;    //其它
        }

        public static ProgressRange DbProgress = new ProgressRange();

        public static string dogid = "";

        public static string softLx = "";

        public static bool EndTD = false;       //默认为True即可，调试可用false

        /// <summary>
        /// Items are held as object, so each one read back needs a cast to its real type, and a
        /// wrong type is not caught when added.
        /// </summary>
        public static ArrayList tdSqlstrlst = new ArrayList();

        public static bool haveScgl = true; //生产管理功能
	}
}
