#region Using directives

using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.UIStudio;

using Sony.CamEditorX.Control.PropertyServicer.Warning;
using System.Security.Permissions;

#endregion

namespace Sony.CamEditorX.GUI.GammaFiler
{
	/// <summary>
	/// Contains constant and operations about Camera editor parameters. 
	/// </summary>
	public class Utility
	{
		#region Constants
		/// <summary>
		/// These fields are static readonly, so other assemblies read their values at run time. The
		/// const fields below are copied into callers when they are compiled.
		/// </summary>
		public static readonly float FLOAT_LIMIT_VALUE_INNER_COMPUTE = (float) 0.000001;
		public static readonly float EMPTY_WIDTH = (float)0;
		public static readonly float BASEWIDTH = (float)10;
		public static readonly float COMMENT1WIDTH = (float)12;
		public static readonly float COMMENT2WIDTH = (float)10;
		public static readonly float NAMEWIDTH = (float)12;
		public static readonly float TYPEWIDTH = (float)4;
		public static readonly float UPDATEWIDTH = (float)12;
		public static readonly string MEASURESTRING = "W";

		/// <summary>
		/// The date & time format.
		/// </summary>
		public const string DATETIME_FORMATE = "yyyy/MM/dd  HH:mm";

		/// <summary>
		/// The edit mode's back color & fore color.
		/// </summary>
		public static Color EDIT_BACKCOLOR = Color.FromArgb(178, 204, 255);
		/// <summary>
		/// These colour fields are neither const nor readonly, so an assignment anywhere changes
		/// them for every later reader.
		/// </summary>
		public static Color EDIT_FORECOLOR = Color.Black;

		/// <summary>
		/// The Brown color and it's back color and fore color.
		/// </summary>
		public static Color COLOR_BROWN = Color.FromArgb(153, 51, 0);
		public static Color COLOR_BROWN_BACKCOLOR = Color.FromArgb(235, 214, 204);
		public static Color COLOR_BROWN_FORECOLOR = Color.FromArgb(153, 51, 0);

		/// <summary>
		/// The Yellow color and it's back color and fore color.
		/// </summary>
		public static Color COLOR_YELLOW = Color.Gold;
		public static Color COLOR_YELLOW_BACKCOLOR = Color.FromArgb(255, 255, 204);
		public static Color COLOR_YELLOW_FORECOLOR = Color.FromArgb(128, 128, 0);

		/// <summary>
		/// The Purple color and it's back color and fore color.
		/// </summary>
		public static Color COLOR_PURPLE = Color.Purple;
		public static Color COLOR_PURPLE_BACKCOLOR = Color.FromArgb(230, 204, 230);
		public static Color COLOR_PURPLE_FORECOLOR = Color.FromArgb(102, 102, 153);

		/// <summary>
		/// The Cyan color and it's back color and fore color.
		/// </summary>
		public static Color COLOR_CYAN = Color.FromArgb(0, 128, 128);
		public static Color COLOR_CYAN_BACKCOLOR = Color.FromArgb(204, 255, 255);
		public static Color COLOR_CYAN_FORECOLOR = Color.FromArgb(0, 128, 128);

		/// <summary>
		/// The Azure color and it's back color and fore color.
		/// </summary>
		public static Color COLOR_AZURE = Color.FromArgb(0, 204, 255);
		public static Color COLOR_AZURE_BACKCOLOR = Color.FromArgb(204, 245, 255);
		public static Color COLOR_AZURE_FORECOLOR = Color.FromArgb(0, 204, 255);

		/// <summary>
		/// The normal back color and fore color.
		/// </summary>
		public static Color NORMAL_BACKCOLOR = Color.White;
		public static Color NORMAL_FORECOLOR = Color.Black;

		/// <summary>
		/// The colors of the red, green and blue channels in edit mode.
		/// </summary>
		public static Color COLOR_EDIT_RED_CHANNEL = Color.Red;
		public static Color COLOR_EDIT_GREEN_CHANNEL = Color.Green;
		public static Color COLOR_EDIT_BLUE_CHANNEL = Color.Blue;

		/// <summary>
		/// The type string of gdd file type.
		/// </summary>
		public const string FILE_TYPE_USERGAMMA = "UserGamma";
		public const string FILE_TYPE_GDD = "gdd";
		public const string FILE_TYPE_GAM = "gam";
		public const string FILE_TYPE_CSV = "csv";
		public const string FILE_TYPE_GM2 = "gm2";
		public const string FILE_TYPE_LIBRARY = "Library";
		public const string FILE_TYPE_LUT = "lut";
		public const string FILE_TYPE_PARAM = "Param";
		public const string FILE_TYPE_CUSTOM = "Custom";

		public const string MessageContent = "Default type";

		/// <summary>
		/// The path of my camera folder in windows.
		/// </summary>
		public const string MS_FOLDER_PATH = "MSSONY\\PRO\\CAMERA\\HD_CAM\\";

		/// <summary>
		/// The postfix of file name 
		/// </summary>
		public const string POSTFIX_GM2_FILE_TYPE = ".GM2";
		public const string POSTFIX_GAM_FILE_TYPE = ".GAM";

		/// <summary>
		/// Cloumn name of additiona gamma listControl.
		/// </summary>
		public const string GAMMALIST_NAME = "Name";
		public const string GAMMALIST_TYPE = "Type";
		public const string GAMMALIST_COMMENT1 = "Comment1"; 
		public const string GAMMALIST_COMMENT2 = "Comment2";
		public const string GAMMALIST_BASE = "Base";
		public const string GAMMALIST_DATE = "Update";

		/// <summary>
		/// The width of cloumn header in additional gamma listControl.
		/// </summary>
		public const int GAMMALIST_NAME_WIDTH = 80;
		/// <summary>
		/// The six GAMMALIST columns add up to 80+40+90+120+60+120 = 510. The USERGAMMA set below
		/// drops Base and comes to 450.
		/// </summary>
		public const int GAMMALIST_TYPE_WIDTH = 40;
		public const int GAMMALIST_COMMENT1_WIDTH = 90;
		public const int GAMMALIST_COMMENT2_WIDTH = 120;
		public const int GAMMALIST_BASE_WIDTH = 60;
		public const int GAMMALIST_DATE_WIDTH = 120;

		/// <summary>
		/// Cloumn name of additiona gamma listControl.
		/// </summary>
		public const string USERGAMMA_NAME = "Name";
		/// <summary>
		/// These are the same column names as GAMMALIST, but without Base.
		/// </summary>
		public const string USERGAMMA_TYPE = "Type";
		public const string USERGAMMA_COMMENT1 = "Comment1"; 
		public const string USERGAMMA_COMMENT2 = "Comment2";
		public const string USERGAMMA_DATE = "Update";

		/// <summary>
		/// The width of cloumn header in additional gamma listControl.
		/// </summary>
		public const int USERGAMMA_NAME_WIDTH = 80;
		public const int USERGAMMA_TYPE_WIDTH = 40;
		public const int USERGAMMA_COMMENT1_WIDTH = 90;
		public const int USERGAMMA_COMMENT2_WIDTH = 120;
		public const int USERGAMMA_DATE_WIDTH = 120;
		/// <summary>
		/// The slash symbol
		/// </summary>
		public const string SLASH_SYMBOL = "/";

		/// <summary>
		/// The across symbol.
		/// </summary>
		public const string ACROSS_SYMBOL = "-";

		/// <summary>
		/// The type filter description string, used in "Sava as" & "Open file" dialog.
		/// </summary>
		public const string SAVEFILEFILTER = "CE2 files (*.ce2)|*.ce2";
		public const string CFETYPE = ".ce2";
		public const string LASTINDEX = "\\";
		public const string DOT = ".";

		/// <summary>
		/// Used to split a string.
		/// </summary>
		public const char CHAR_SLASH = '/';
		public const char CHAR_SPACE = ' ';
		public const char CHAR_COLON = ':';

		public const string CAMERA_VERSION_2 = "2.0";
		public const string CAMERA_VERSION_3 = "3.0";
		/// <summary>
		/// This is a single space, not an empty string, so checks against "" will not match it.
		/// </summary>
		public const string CAMERA_VERSION_NONE = " ";
		
		public const int iFileStateDelete = 0;
		public const int COMMENT = 1;

		public const int SelectedItemType = 4;

		public const int iStateSelect = 2;
		public const int CURVE_MAX_NUMBER_IN_ONE_USERGAMMA = 5;
		public const char RETURN_SYMBOL = '\r';
		public const char NEWLINE_SYMBOL = '\n';
		#endregion
		
		#region Payload
		private string m_WARNING = Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("Warning");
		private string m_MESSAGE_FILE_IS_OPENED_NOW = Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("ThisFilehasBeenOpenedAlreadyItCanNotBeWritten");
		private string m_MESSAGE_FILE_EXPORT_ERROR = Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("ExportError");
		private string m_MESSAGE_FILE_IMPORT_ERROR = Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("CVPWARNINGIMPORTFAILED");
		private string m_MESSAGE_ILLEGAL_PATH = Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("ChooseAnotherUserGamma");
		private string m_MESSAGE_READONLY_FILE_EXIST = Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("ReadonlySaveAs"); 
		private string m_MESSAGE_DIRECTORY_NOT_EXIST = Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("DirectoryNotExistSaveAs");
		private string m_MESSAGE_ERROR_OCCURS = Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("ErrorOccurs");
		#endregion 

		#region Constructors
		/// <summary>
		/// The only constructor is private, so no other class can create an instance. The public
		/// members are static or const.
		/// </summary>
		private Utility() {} 
		#endregion

		#region methods
		/// <summary>
		/// According the version enumeration to return the total version.
		/// </summary>
		public static string ConvertFileVersionToString(GammaFileVersion versionEnm)
		{
			// Any value other than Ver2 or Ver3 maps to GAMMANONE.
			string version = CfeWrapper.GAMMANONE;
			if (GammaFileVersion.GammaFileV2 == versionEnm)
			{
				version =  CfeWrapper.GAMMAFILEV2;
			}
			else if (GammaFileVersion.GammaFileV3 == versionEnm)
			{
				version = CfeWrapper.GAMMAFILEV3;
			}
			return version;
		}

		/// <summary>
		/// Get the special item in the list.
		/// </summary>
		public static ListViewItem GetSpeicalListViewItem(ListView listView , string name)
		{
			// Only a null list throws. string.Compare is culture-sensitive and case-sensitive. The
			// first item whose Text matches is returned, or null if none matches.
			if(listView == null)
			{
				throw new ArgumentNullException("GetSpeicalListViewItem:listView");
			}
			ListViewItem item = null;
			for(int i=0 ; i<listView.Items.Count ; i++)
			{
				if(string.Compare(name , listView.Items[i].Text)==0)
				{
					item = listView.Items[i];
					break;
				}
			}
			return item;
		}
		#endregion

		#region Light encapsulation to get error message.

		/// <summary>
		/// Each read repeats the lookup, so the text always reflects what the service returns at
		/// the time of the call.
		/// </summary>
		public static string WARNING
		{
			get{ return Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("Warning");}
		}

		public static string MESSAGE_FILE_IS_OPENED_NOW
		{
			get{ return Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("ThisFilehasBeenOpenedAlreadyItCanNotBeWritten");}
		}

		public static string MESSAGE_FILE_EXPORT_ERROR
		{
			get{ return Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("ExportError");}
		}

		public static string MESSAGE_FILE_IMPORT_ERROR
		{
			get{ return Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("CVPWARNINGIMPORTFAILED");}
		}

		public static string MESSAGE_ILLEGAL_PATH
		{
			get{ return Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("ChooseAnotherUserGamma");}
		}

		public static string MESSAGE_READONLY_FILE_EXIST
		{
			get{ return Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("ReadonlySaveAs");}
		}

		public static string MESSAGE_DIRECTORY_NOT_EXIST
		{
			get{ return Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("DirectoryNotExistSaveAs");}
		}

		public static string MESSAGE_ERROR_OCCURS
		{
			get{ return Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("ErrorOccurs");}
		}

		/// <summary>
		/// Prompt of the rename dialogs; the INVALID_FILE_ texts are appended to it.
		/// </summary>
		public static string ACTION_OK
		{
			get{ return Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("PleaseInputTheName");}
		}

		public static string INVALID_FILE_DUPLICATE
		{
			get{ return Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("ThisNameIsAlreadyExitsPleaseRename");}
		}

		public static string INVALID_FILE_NULL
		{
			get{ return Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("PleaseInputName");}
		}

		public static string INVALID_FILE_CHARACTERS
		{
			get{ return Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("HasInvalidCharacter");}
		}

		/// <summary>
		/// Icon of the dialogs: the icon of the running program.
		/// </summary>
		public static Icon icon
		{
			get{ return Icon.ExtractAssociatedIcon(Application.ExecutablePath);}
		}
		#endregion

		#region Static methods.

		/// <summary>
		/// Use string type parameter to initial a DateTime struct.
		/// </summary>
		/// <param name="dateTime"> The string type DateTime </param>
		/// <returns> A DateTime struct </returns>
		[EnvironmentPermission(SecurityAction.LinkDemand,Unrestricted=true)]
		public static DateTime ConvertStringToDateTime(string dateTime)
		{
			if(dateTime == null)
			{
				throw new ArgumentNullException("parameter 'dataTime' is null");
			}

			try
			{
				// With DATETIME_FORMATE, the two spaces produce an empty piece: "yyyy/MM/dd
				// HH:mm" splits into 6 pieces. The empty one fails int.Parse and is skipped,
				// leaving year, month, day, hour and minute.
				char[] splitFlag = {CHAR_SLASH,CHAR_SPACE,CHAR_COLON};
				string[] dateTimeSet = dateTime.Split(splitFlag);
				int[] timeInt = new int[5];
				int index = 0;
				int count = 0;
				for(; index < dateTimeSet.Length; index++)
				{
					try
					{
						// count advances only on a successful parse, so numbers fill the slots in
						// order. A sixth number throws on timeInt[5], and the inner catch drops
						// it, so only the first five are used.
						int tempInt = int.Parse(dateTimeSet[index]);
						timeInt[count] = tempInt;
						count++;
					}
					catch{}
				}			
				// Seconds are always 0. If fewer than five numbers are found, the empty slots stay
				// 0. A year, month or day of 0, or any out-of-range part, makes this throw, and
				// the method returns DateTime.MinValue.
				return new DateTime(timeInt[0],timeInt[1],timeInt[2],timeInt[3],timeInt[4], 0);
			}
			catch{}

			return System.DateTime.MinValue;
		}

		/// <summary>
		/// Characters a file name may not contain.
		/// </summary>
		private const string INVALID_FILE_NAME_CHARS = "\\/:*?\"<>|";

		/// <summary>
		/// The characters of the name that a file name may not contain, each once, in the order
		/// they first occur (as strings).
		/// </summary>
		public static System.Collections.ArrayList FindInValidCharacter(string fileName)
		{
			if(fileName == null)
			{
				throw new ArgumentNullException("FindInValidCharacter : fileName");
			}

			System.Collections.ArrayList invalidList = new System.Collections.ArrayList();
			foreach(char c in fileName)
			{
				string str = c.ToString();
				if((0 <= INVALID_FILE_NAME_CHARS.IndexOf(c)) && !invalidList.Contains(str))
				{
					invalidList.Add(str);
				}
			}
			return invalidList;
		}

		/// <summary>
		/// Remove the special chars in Comment2 in GAM & GM2 file.
		/// such as'\r' & '\n'
		/// </summary>
		/// <param name="originalStr"> The original string to be operated</param>
		/// <returns> the string after converted </returns>
		[EnvironmentPermission(SecurityAction.LinkDemand,Unrestricted=true)]
		public static string RemoveSpecialChars(string originalStr)
		{
			if(originalStr == null)
			{
				throw new ArgumentNullException("RemoveSpecialChars : originalStr");
			}

			StringBuilder tempBuilder = new StringBuilder();
			// Every '\r' and '\n' is dropped and the parts are joined with no separator, so
			// "a\r\nb" becomes "ab". Empty input returns "".
			if(originalStr.Length > 0)
			{
				char[] splitSet = {NEWLINE_SYMBOL,RETURN_SYMBOL};
				string[] subStr = originalStr.Split(splitSet);
				foreach(string str in subStr)
				{
					tempBuilder.Append(str);
				}
			}
			return tempBuilder.ToString();
		}
		#endregion
	}
}
