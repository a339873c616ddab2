/*
 * Names each item whose change can be reported, with a distinct integer for every item. The items
 * are grouped in blocks: user gamma sets, version, zoom, view and column-width settings, gamma
 * data items and points, LUT import and export form fields, MLUT groups and files, and adjust
 * points. Declaration order is not value order. Code that sorts or ranges over items must use the
 * numbers, not their positions.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
    public enum ChangedItem
    {
		/// <summary>
		/// ForFxCop is the only zero member, so default(ChangedItem) names no real item.
		/// </summary>
		ForFxCop = 0,
        /// <summary>
        /// User gamma header items step by 10 from 10320.
        /// </summary>
        UserGamma_Comment1 = 10320,
        UserGamma_Comment2 = 10330,
        UserGamma_Date = 10340,
        UserGamma_Time = 10350,
        UserGamma_Base = 10360,
        UserGamma_Type = 10370,

        /// <summary>
        /// The five gamma-file slots are 10380 + 10 × (n − 1), so slot 3 is 10400 and slot 5 is
        /// 10420.
        /// </summary>
        UserGamma_GammaFile1 = 10380,
        UserGamma_GammaFile2 = 10390,
        UserGamma_GammaFile3 = 10400,
        UserGamma_GammaFile4 = 10410,
        UserGamma_GammaFile5 = 10420,

        CFE_CFEVersion_MajorVersion = 10430,
        CFE_CFEVersion_MinorVersion = 10440,

        CFE_CFEZoomMgrPos_Quadrant = 10450,
        CFE_CFEZoomMgrPos_XProportion = 10460,
        CFE_CFEZoomMgrPos_YProportion = 10470,
        CFE_CFEZoomMgrPos_OpenFlag = 10480,

        CFE_CFEViewState_IsGammaControlOn = 10490,
        CFE_CFEViewState_IsDataListOn = 10500,
        CFE_CFEViewState_IsGraphOn = 10510,
        CFE_CFEViewState_IsScaleLinear = 10520,

        CFE_CFEGammaDataWidth_NameWidth = 10530,
        CFE_CFEGammaDataWidth_TypeWidth = 10540,
        CFE_CFEGammaDataWidth_Comment1Width = 10550,
        CFE_CFEGammaDataWidth_Comment2Width = 10560,
        CFE_CFEGammaDataWidth_BaseWidth = 10570,
        CFE_CFEGammaDataWidth_UpdateWidth = 10580,

        CFE_CFEUserGammaWidth_NameWidth = 10590,
        CFE_CFEUserGammaWidth_TypeWidth = 10600,
        CFE_CFEUserGammaWidth_Comment1Width = 10610,
        CFE_CFEUserGammaWidth_Comment2Width = 10620,
        CFE_CFEUserGammaWidth_UpdateWidth = 100630,



        GammaDataItem_B = 10640,
        /// <summary>
        /// Some values here and below are 1 apart rather than 10 (10645, 10781, 10791, 10871–10879,
        /// 10911–10917). A new item cannot assume that every value between two multiples of 10 is
        /// free.
        /// </summary>
        GammaDataItem_Coff_B = 10645,
        GammaDataItem_Gain = 10650,
        GammaDataItem_Smoothing = 10660,

        GammaDataItem_FileName = 10670,
        GammaDataItem_FilePath = 10680,
        GammaDataItem_EditFlag = 10690,
        GammaDataItem_CopyFlag = 10700,
        GammaDataItem_NameId = 10710,

        GammaDataItem_FileComment1 = 10720,
        GammaDataItem_FileComment2 = 10730,
        GammaDataItem_XMap = 10740,
        GammaDataItem_YMap = 10750,
        GammaDataItem_FileDate = 10760,
        GammaDataItem_FileTime = 10770,

        GammaDataItem_FileBase = 10780,
        GammaDataItem_LibraryBaseName = 10790,
        /// <summary>
        /// GroupName is 10781, which lies between FileBase and LibraryBaseName although it is
        /// declared after both.
        /// </summary>
        GammaDataItem_FileOwnerGroup_GroupName=10781,

        GammaDataItem_GammaFix = 10791,
        GammaDataItem_KneffOff = 10800,
        GammaDataItem_CameraBlackZero = 10810,
        GammaDataItem_BaseCurveType = 10820,
        GammaDataItem_D_Range = 10830,
        GammaDataItem_WhiteLimit = 10840,
        GammaDataItem_Percent18Gray = 10850,
        GammaDataItem_Black = 10860,
        GammaDataItem_InitialGain = 10870,

        /// <summary>
        /// Taking value − 10871 gives the CvpAdjustPointIndex value for seven of these nine points.
        /// Positive right (10877, offset 6) and positive mid (10878, offset 7) are the reverse of
        /// that index order, where Middle is 6 and Right is 7.
        /// </summary>
        GAMMADATEITEM_MINUS_MIN = 10871,
        GAMMADATEITEM_MINUS_LEFT = 10872,
        GAMMADATEITEM_MINUS_MID = 10873,
        GAMMADATEITEM_MINUS_RIGHT = 10874,
        GAMMADATEITEM_POSTIVE_MIN = 10875,
        GAMMADATEITEM_POSTIVE_LEFT = 10876,
        GAMMADATEITEM_POSTIVE_RIGHT = 10877,
        GAMMADATEITEM_POSITIVE_MID = 10878,
        GAMMADATEITEM_POSITIVE_MAX = 10879,

        GammaDataItem_CameraGammaFileVersion = 10880,
        GammaDataItem_CurveDeviceType = 10890,
        GammaDataItem_TableSel = 10900,
        GammaDataItem_CurveSecureCode = 10910,


        /// <summary>
        /// File base items for the R, G, B and gray channels, 1 apart.
        /// </summary>
        GAMMADATAITEM_FILERBASE = 10911,
        GAMMADATAITEM_FILEGBASE = 10912,
        GAMMADATAITEM_FILEBBASE = 10913,
        GAMMADTATITEM_FILEGRAYBASE = 10914,


        GAMMADATAITEM_POINT = 10915,
        GAMMADATAITEM_X = 10916,
        GAMMADATAITEM_Y = 10917,
		
		/// <summary>
		/// Export form items match the CfeLutExportFormState fields one to one and in field order,
		/// stepping by 10 from 11110.
		/// </summary>
		LUTEXPORTFORMSTATE_BITDEPTH	= 11110,
		LUTEXPORTFORMSTATE_MAPPINGEXP = 11120,
		LUTEXPORTFORMSTATE_WHITEXEXP = 11130,
		LUTEXPORTFORMSTATE_BLACKXEXP = 11140,
		LUTEXPORTFORMSTATE_WHITEYEXP = 11150,
		LUTEXPORTFORMSTATE_BLACKYEXP = 11160,
		LUTEXPORTFORMSTATE_XMAPEXP = 11170,
		LUTEXPORTFORMSTATE_YMAPEXP	= 11180,

 		/// <summary>
 		/// Import form items match the CfeLutImportFormState fields in order, continuing the
 		/// 10-step run up to 11250.
 		/// </summary>
 		LUTIMPORTFORMSTATE_MAPPINGIMP = 11190,
		LUTIMPORTFORMSTATE_WHITEXIMP = 11200,
		LUTIMPORTFORMSTATE_BLACKXIMP = 11210,
		LUTIMPORTFORMSTATE_WHITEYIMP = 11220,
		LUTIMPORTFORMSTATE_BLACKYIMP = 11230,
		LUTIMPORTFORMSTATE_XMAPIMP = 11240,
		LUTIMPORTFORMSTATE_YMAPIMP = 11250,
		
		INVERSELUTEXPORTFORMSTATE_IBITDEPTH = 11260,
		INVERSELUTEXPORTFORMSTATE_IMAPPINGEXP = 11270,
		INVERSELUTEXPORTFORMSTATE_IWHITEXEXP = 11280,
		INVERSELUTEXPORTFORMSTATE_IBLACKXEXP = 11290, 
		INVERSELUTEXPORTFORMSTATE_IWHITEYEXP = 11300,
		INVERSELUTEXPORTFORMSTATE_IBLACKYEXP = 11310,
		INVERSELUTEXPORTFORMSTATE_IXMAPEXP = 11320,
		INVERSELUTEXPORTFORMSTATE_IYMAPEXP = 11330,

		/// <summary>
		/// The 8-, 10- and 16-bit blocks each repeat the seven import fields, one block per
		/// ImportLutFormType bit depth. Block k (8-bit = 0, 10-bit = 1, 16-bit = 2) starts at 11340
		/// + 70k, so the 16-bit block starts at 11480.
		/// </summary>
		LUTIMPORTFORMSTATE8BIT_MAPPINGIMP = 11340,
		LUTIMPORTFORMSTATE8BIT_WHITEXIMP = 11350,
		LUTIMPORTFORMSTATE8BIT_BLACKXIMP = 11360,
		LUTIMPORTFORMSTATE8BIT_WHITEYIMP = 11370,
		LUTIMPORTFORMSTATE8BIT_BLACKYIMP = 11380,
		LUTIMPORTFORMSTATE8BIT_XMAPIMP = 11390,
		LUTIMPORTFORMSTATE8BIT_YMAPIMP = 11400,
		
		LUTIMPORTFORMSTATE10BIT_MAPPINGIMP = 11410,
		LUTIMPORTFORMSTATE10BIT_WHITEXIMP = 11420,
		LUTIMPORTFORMSTATE10BIT_BLACKXIMP = 11430,
		LUTIMPORTFORMSTATE10BIT_WHITEYIMP = 11440,
		LUTIMPORTFORMSTATE10BIT_BLACKYIMP = 11450,
		LUTIMPORTFORMSTATE10BIT_XMAPIMP = 11460,
		LUTIMPORTFORMSTATE10BIT_YMAPIMP = 11470,
		
		LUTIMPORTFORMSTATE16BIT_MAPPINGIMP = 11480,
		LUTIMPORTFORMSTATE16BIT_WHITEXIMP = 11490,
		LUTIMPORTFORMSTATE16BIT_BLACKXIMP = 11500,
		LUTIMPORTFORMSTATE16BIT_WHITEYIMP = 11510,
		LUTIMPORTFORMSTATE16BIT_BLACKYIMP = 11520,
		LUTIMPORTFORMSTATE16BIT_XMAPIMP = 11530,
		LUTIMPORTFORMSTATE16BIT_YMAPIMP = 11540,

		/// <summary>
		/// MLUT group header items come first, then five file slots at 11610 + 10 × (n − 1).
		/// </summary>
		MLUTGROUP_GROUPNAME = 11550,
		MLUTGROUP_COMMENT1 = 11560,
		MLUTGROUP_COMMENT2 = 11570,
		MLUTGROUP_DATE = 11580,
		MLUTGROUP_TIME = 11590,
		MLUTGROUP_BASE = 11600,

		MLUTGROUP_MLUTFILE1 = 11610,
		MLUTGROUP_MLUTFILE2 = 11620,
		MLUTGROUP_MLUTFILE3 = 11630,
		MLUTGROUP_MLUTFILE4 = 11640,
		MLUTGROUP_MLUTFILE5 = 11650,
		
		/// <summary>
		/// MLUT file items run 1 apart from 11800. The CDL block covers the R, G, B and M channels,
		/// each with slope, offset, power and lift, so channel c's slope is 11807 + 4c; for example
		/// G, with c = 1, gives 11811.
		/// </summary>
		MLUTFILE_CURVE_TYPE = 11800,
		MLUTFILE_MAINFILENAME = 11801,
		MLUTFILE_DISPFILENAME = 11802,
		MLUTFILE_COMMENT = 11803,
		MLUTFILE_CDL_FILENAME = 11804,
		MLUTFILE_CDL_MAINFILENAME = 11805,
		MLUTFILE_CDL_DISPFILENAME = 11806,
		MLUTFILE_CDL_R_SLOPE = 11807,
		MLUTFILE_CDL_R_OFFSET = 11808,
		MLUTFILE_CDL_R_POWER = 11809,
		MLUTFILE_CDL_R_LIFT = 11810,
		MLUTFILE_CDL_G_SLOPE = 11811,
		MLUTFILE_CDL_G_OFFSET = 11812,
		MLUTFILE_CDL_G_POWER = 11813,
		MLUTFILE_CDL_G_LIFT = 11814,
		MLUTFILE_CDL_B_SLOPE = 11815,
		MLUTFILE_CDL_B_OFFSET = 11816,
		MLUTFILE_CDL_B_POWER = 11817,
		MLUTFILE_CDL_B_LIFT = 11818,
		MLUTFILE_CDL_M_SLOPE = 11819,
		MLUTFILE_CDL_M_OFFSET = 11820,
		MLUTFILE_CDL_M_POWER = 11821,
		MLUTFILE_CDL_M_LIFT = 11822,
		MLUTFILE_10BITCLIP = 11823,
		MLUTFILE_DISP_FILETYPE = 11824,
		MLUTFILE_SATURATION = 11825,
		
		/// <summary>
		/// Column widths for the MLUT list and the MLUT group list, each run stepping by 10.
		/// </summary>
		CFE_CFEMLUTWIDTH_NAMEWIDTH	= 11830,
		CFE_CFEMLUTWIDTH_MAINGAMMAWIDTH	= 11840,
		CFE_CFEMLUTWIDTH_CDLWIDTH= 11850,
		CFE_CFEMLUTWIDTH_DISPGAMMAWIDTH	= 11860,
		CFE_CFEMLUTWIDTH_COMMENTWIDTH= 11870,
		CFE_CFEMLUTWIDTH_UPDATEWIDTH	= 11880,

		CFE_CFEMLUTGROUPWIDTH_NAMEWIDTH = 11890,
		CFE_CFEMLUTGROUPWIDTH_COMMENT1WIDTH = 11900,
		CFE_CFEMLUTGROUPWIDTH_COMMENT2WIDTH = 11910,
		CFE_CFEMLUTGROUPWIDTH_UPDATEWIDTH = 11920,
		
		/// <summary>
		/// These view-state items fill the 10930–10950 gap below the LUT form blocks, so they are
		/// declared here but valued before 11110.
		/// </summary>
		CFE_CFEMLVIEWSTATE_ISGAMMACONTROLON = 10930,
		CFE_CFEMLVIEWSTATE_ISDATALISTON = 10940,
		CFE_CFEMLVIEWSTATE_ISGRAPHON = 10950,
		
		CFE_ACTIVEMODE = 10960,
		
		/// <summary>
		/// Min and max items for the video, reflect and code ranges, plus bit depth, from 10970 to
		/// 11030.
		/// </summary>
		MLUT_DMINMAX_VIDEOMIN = 10970,
		MLUT_DMINMAX_VIDEOMAX = 10980,
		MLUT_DMINMAX_REFLCTMIN = 10990,
		MLUT_DMINMAX_REFLCTMAX = 11000,
		MLUT_DMINMAX_CODEVMIN = 11010,
		MLUT_DMINMAX_CODEVMAX = 11020,
		MLUT_DMINMAX_BITDEPTH = 11030,
		/// <summary>
		/// Point items without a fixed engine code: the engine moves the point selected by ProcessExistAdjPtMouseClicked.
		/// KneePoint is the engine's item of the knee point of parameter curves.
		/// </summary>
		Changed_BlkGmL = 12010,
		Changed_BlkGmS = 12020,
		Changed_BlkOfsL = 12030,
		Changed_BlkOfsS = 12040,
		Changed_BlkSlpRatio = 12050,
		Changed_CameraKnee = 12060,
		Changed_KneePoint = 12070,
		Changed_KneeSlope = 12080,
		Changed_Origine = 12090,
		Changed_WhtGmStL = 12100,
		Changed_WhtGmStS = 12110,
		/// <summary>
		/// The point items continue the 10-step run up to 12160.
		/// </summary>
		BlackGammaBreakPoint = 12120,
		BlackGammaLevelLimitPoint = 12130,
		KneePoint = 12140,
		SkinDTL = 12150,
		SoftClipEndPoint = 12160,
	}
}
