/*
 * Holds shared constants, message lookups and colors for the MLUT file screens, plus a parser that
 * turns text separated by slashes, spaces and colons into a DateTime. The constructor is private,
 * so every member is used statically.
 */
using System;
using System.Drawing;
using Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditorX.GUI.MLutFiler
{
    /// <summary>
    /// ユーティリティクラス
    /// </summary>
    public class MLutUtility
    {
        //曲線の最大数
        public const int CURVE_MAX_NUMBER_IN_ONE_USERMLUT = 5;
        //CDLOFF状態
        public const string CDLOFF = "OFF";
        //CDLON状態
        public const string CDLON = "ON";
        //劇場版ファイル名拡張子
        public const string MLUTTYPE = "ASC CDL";
        //Quantel劇場版ファイル名拡張子
        public const string QUANTELLUTTYPE = "LUT";
        /// <summary>
        /// These three separators are the same characters that ConvertStringToDateTime splits on.
        /// </summary>
        public const char CHAR_SLASH = '/';
        public const char CHAR_SPACE = ' ';
        public const char CHAR_COLON = ':';
        private string m_MESSAGE_DIRECTORY_NOT_EXIST = Control.PropertyServicer.Warning.Service.GetMessageString("DirectoryNotExistSaveAs");
        private string m_WARNING = Control.PropertyServicer.Warning.Service.GetMessageString("Warning");

        private MLutUtility()
        {
        }
        /// <summary>
        /// 結果表の作成時間
        /// </summary>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public static DateTime ConvertStringToDateTime(string dateTime)
        {
            if ((dateTime == null))
            {
                throw new ArgumentNullException("parameter 'dataTime' is null");
            }
            try
            {
                char[] charArray = { '/', ' ', ':' };
                string[] stringArray = dateTime.Split(charArray);
                int[] dateTimeNumbers = new int[5];
                int i = 0;
                int index = 0;
                // Tokens that are not numbers fail int.Parse and the inner catch skips them. This
                // includes empty tokens from adjacent separators. Only numeric tokens advance
                // index. After five numbers are stored, any further number throws on the array
                // write and is dropped the same way.
                while ((i < stringArray.Length))
                {
                    try
                    {
                        int dateTimeNumber = int.Parse(stringArray[i]);
                        dateTimeNumbers[index] = dateTimeNumber;
                        index++;
                    }
                    catch
                    {
                    }
                    i++;
                }
                // The first five numbers become year, month, day, hour and minute, with seconds at
                // zero; for example "1/2/3 4:5" gives year 1, month 2, day 3, 04:05:00. A missing
                // number stays 0, so a month or day of 0, or any part out of range, makes the
                // constructor throw and the method return DateTime.MinValue.
                return new DateTime(dateTimeNumbers[0], dateTimeNumbers[1], dateTimeNumbers[2], dateTimeNumbers[3], dateTimeNumbers[4], 0);
            }
            catch
            {
            }
            return DateTime.MinValue;
        }
        //message
        public static string MESSAGE_DIRECTORY_NOT_EXIST
        {
            get
            {
                // Each read asks the message service again; the string is not cached.
                return Control.PropertyServicer.Warning.Service.GetMessageString("DirectoryNotExistSaveAs");
            }
        }
        public static string WARNING
        {
            get
            {
                return Control.PropertyServicer.Warning.Service.GetMessageString("Warning");
            }
        }

        /// <summary>
        /// These are mutable static fields, so assigning one changes that color for every user of
        /// the class.
        /// </summary>
        public static Color EDIT_BACKCOLOR = Color.FromArgb(178, 204, 255);
        public static Color COLOR_BROWN_BACKCOLOR = Color.FromArgb(235, 214, 204);
        public static Color COLOR_BROWN_FORECOLOR = Color.FromArgb(153, 51, 0);        
        public static Color EDIT_FORECOLOR = Color.Black;
        public static Color NORMAL_BACKCOLOR = Color.White;
        public static Color NORMAL_FORECOLOR = Color.Black;
    }
}
