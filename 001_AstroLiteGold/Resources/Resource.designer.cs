// Generated from Resources/layout, drawable and values: one constant per resource, as a Xamarin.Android build would.
namespace AstroLiteGold
{
	public partial class Resource
	{
		public partial class Array
		{
			public const int cal = 0x7f0c0000;
			public const int lang = 0x7f0c0001;
			public const int time = 0x7f0c0002;
		}
		public partial class Drawable
		{
			public const int FAR = 0x7f020000;
			public const int Icon = 0x7f020001;
			public const int Nitya = 0x7f020002;
			public const int Nitya_Header = 0x7f020003;
			public const int Planet_new = 0x7f020004;
			public const int Settings = 0x7f020005;
			public const int a1 = 0x7f020006;
			public const int ashtamangalaprasn = 0x7f020007;
			public const int back = 0x7f020008;
			public const int female = 0x7f020009;
			public const int kundli = 0x7f02000a;
			public const int male = 0x7f02000b;
			public const int mm = 0x7f02000c;
		}
		public partial class Id
		{
			public const int MainScreenlist = 0x7f0b0000;
			public const int SearchPlace = 0x7f0b0001;
			public const int WebView = 0x7f0b0002;
			public const int bntCancelAshtamaga = 0x7f0b0003;
			public const int bntClosePlace = 0x7f0b0004;
			public const int bntGetPosition = 0x7f0b0005;
			public const int bntOKAshtamaga = 0x7f0b0006;
			public const int bntSavePlace = 0x7f0b0007;
			public const int bntZoneTime = 0x7f0b0008;
			public const int btnAMInput = 0x7f0b0009;
			public const int btnActivate = 0x7f0b000a;
			public const int btnCancel = 0x7f0b000b;
			public const int btnClose = 0x7f0b000c;
			public const int btnDate = 0x7f0b000d;
			public const int btnDefPlace = 0x7f0b000e;
			public const int btnFDate = 0x7f0b000f;
			public const int btnFPlace = 0x7f0b0010;
			public const int btnFTime = 0x7f0b0011;
			public const int btnFav = 0x7f0b0012;
			public const int btnGO = 0x7f0b0013;
			public const int btnGo = 0x7f0b0014;
			public const int btnMDate = 0x7f0b0015;
			public const int btnMPlace = 0x7f0b0016;
			public const int btnMTime = 0x7f0b0017;
			public const int btnMap = 0x7f0b0018;
			public const int btnMapOK = 0x7f0b0019;
			public const int btnNPClose = 0x7f0b001a;
			public const int btnNPGo = 0x7f0b001b;
			public const int btnOK = 0x7f0b001c;
			public const int btnOnline = 0x7f0b001d;
			public const int btnPlace = 0x7f0b001e;
			public const int btnPlaceList = 0x7f0b001f;
			public const int btnReqActKey = 0x7f0b0020;
			public const int btnSave = 0x7f0b0021;
			public const int btnSearch = 0x7f0b0022;
			public const int btnTime = 0x7f0b0023;
			public const int btnViewPlace = 0x7f0b0024;
			public const int btnZone = 0x7f0b0025;
			public const int favname = 0x7f0b0026;
			public const int gridview = 0x7f0b0027;
			public const int ibHoro = 0x7f0b0028;
			public const int ibMatch = 0x7f0b0029;
			public const int ibPanchanga = 0x7f0b002a;
			public const int ibSett = 0x7f0b002b;
			public const int img1 = 0x7f0b002c;
			public const int imgFemale = 0x7f0b002d;
			public const int imgMale = 0x7f0b002e;
			public const int imgNityaHeader = 0x7f0b002f;
			public const int ivImage = 0x7f0b0030;
			public const int ivLogo = 0x7f0b0031;
			public const int lblEW = 0x7f0b0032;
			public const int lblFDet1 = 0x7f0b0033;
			public const int lblFDet2 = 0x7f0b0034;
			public const int lblLatDeg = 0x7f0b0035;
			public const int lblLatMt = 0x7f0b0036;
			public const int lblLongDeg = 0x7f0b0037;
			public const int lblLongMt = 0x7f0b0038;
			public const int lblMDet1 = 0x7f0b0039;
			public const int lblMDet2 = 0x7f0b003a;
			public const int lblNS = 0x7f0b003b;
			public const int lblPN = 0x7f0b003c;
			public const int lblZH = 0x7f0b003d;
			public const int lblZM = 0x7f0b003e;
			public const int listView = 0x7f0b003f;
			public const int lstOptions = 0x7f0b0040;
			public const int lstPlaces = 0x7f0b0041;
			public const int rbMale = 0x7f0b0042;
			public const int rbFemale = 0x7f0b0069;
			public const int spTFFemale = 0x7f0b0043;
			public const int spTFMale = 0x7f0b0044;
			public const int spinLang = 0x7f0b0045;
			public const int spinTime = 0x7f0b0046;
			public const int txtAMNo = 0x7f0b0047;
			public const int txtActKey = 0x7f0b0048;
			public const int txtCaption = 0x7f0b0049;
			public const int txtCustId = 0x7f0b004a;
			public const int txtDashId = 0x7f0b004b;
			public const int txtDefPlace = 0x7f0b004c;
			public const int txtEndDt = 0x7f0b004d;
			public const int txtErr = 0x7f0b004e;
			public const int txtH = 0x7f0b004f;
			public const int txtHeader = 0x7f0b0050;
			public const int txtJanmaRashi = 0x7f0b0051;
			public const int txtMapName = 0x7f0b0052;
			public const int txtMapPoint = 0x7f0b0053;
			public const int txtMobNo = 0x7f0b0054;
			public const int txtName = 0x7f0b0055;
			public const int txtPlaceDetails = 0x7f0b0056;
			public const int txtPlaceSearched = 0x7f0b0057;
			public const int txtProCode = 0x7f0b0058;
			public const int txtPruchaka = 0x7f0b0059;
			public const int txtSearch = 0x7f0b005a;
			public const int txtSprushtanga = 0x7f0b005b;
			public const int txtStrDt = 0x7f0b005c;
			public const int txtTambul = 0x7f0b005d;
			public const int txtViewLic = 0x7f0b005e;
			public const int txtlatMeridean = 0x7f0b005f;
			public const int txtlatdeg = 0x7f0b0060;
			public const int txtlatmin = 0x7f0b0061;
			public const int txtlongDeg = 0x7f0b0062;
			public const int txtlongMeridean = 0x7f0b0063;
			public const int txtlongmin = 0x7f0b0064;
			public const int txtswarna = 0x7f0b0065;
			public const int webMap = 0x7f0b0066;
			public const int webView = 0x7f0b0067;
			public const int webView1 = 0x7f0b0068;
		}
		public partial class Layout
		{
			public const int AMInput = 0x7f030000;
			public const int MatchMakingResult = 0x7f030001;
			public const int Nitya_Panchanga = 0x7f030002;
			public const int Panchanga_Result = 0x7f030003;
			public const int PlaceFavorite = 0x7f030004;
			public const int PlaceFavorite_item = 0x7f030005;
			public const int Place_Search = 0x7f030006;
			public const int Prashna = 0x7f030007;
			public const int activation_android = 0x7f030008;
			public const int addPlace = 0x7f030009;
			public const int antardasha = 0x7f03000a;
			public const int autoNity = 0x7f03000b;
			public const int autogv = 0x7f03000c;
			public const int entrynew = 0x7f03000d;
			public const int licence = 0x7f03000e;
			public const int mainscreencell = 0x7f03000f;
			public const int match = 0x7f030010;
			public const int optionlist = 0x7f030011;
			public const int placecell = 0x7f030012;
			public const int placelist = 0x7f030013;
			public const int searchbymap = 0x7f030014;
			public const int showerror = 0x7f030015;
			public const int usersettings = 0x7f030016;
			public const int viewplace = 0x7f030017;
		}
	}
}
