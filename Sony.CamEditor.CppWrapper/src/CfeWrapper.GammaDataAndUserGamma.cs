/*
 * Wraps the CFE gamma, user-gamma and MLUT operations in static methods that take a CFE handle
 * (pCfe) or the common-control handle. Most check the handle against IntPtr.Zero and pass names on
 * as NUL-terminated char arrays to the matching CfeWrapper calls. Read-back methods allocate an
 * unmanaged block the size of a struct and copy an empty struct into it. The CFE call fills the
 * block, the struct is marshalled back, and each string is copied by pointer and length. The
 * paired Delete or Release call then runs before FreeHGlobal. GetMLUTNameByID_Method hands its ID
 * to a callback through the static SPECIAL_ID_BUFFER and resets it to ERROR_ID afterwards.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using Sony.CamEditor.GUI.UIStudio;


namespace Sony.CamEditor.CppWrapper
{
    /// <summary>
    /// CFE(Color File Manager)のラッパークラス
    /// </summary>
    public partial class CfeWrapper
    {
        #region Public Static Function
        /// <summary>
        /// Checks the name before the handle. A null or empty usermlutName throws
        /// ArgumentNullException even when pCfe is IntPtr.Zero. With a valid name and a zero handle
        /// the method returns without calling MoveUpSelectedMLUT and without any error.
        /// selectedIndex is forwarded with no range check, so bounds are not enforced here.
        /// </summary>
        public static void MoveUpSelectedMLUT_Method(IntPtr pCfe, string usermlutName, int selectedIndex)
        {
            if ((null == usermlutName) || (0 == usermlutName.Length))
            {
                throw new ArgumentNullException("MoveUpSelectedMLUT_Method : usermlutName");
            }

            if (IntPtr.Zero != pCfe)
            {
                // The name goes out as a char array with a trailing '\0' that marks its end. For
                // example, "Lut1" becomes the five chars L, u, t, 1, \0. Every name, path and
                // comment passed on in this file is converted the same way.
                MoveUpSelectedMLUT(pCfe, (usermlutName + "\0").ToCharArray(), selectedIndex);
            }
        }

        /// <summary>
        /// Works the same way as MoveUpSelectedMLUT_Method but calls MoveDownSelectedMLUT. A null
        /// or empty name throws, a zero handle returns silently, and selectedIndex is passed on as
        /// given.
        /// </summary>
        public static void MoveDownSelectedMLUT_Method(IntPtr pCfe, string usermlutName, int selectedIndex)
        {
            if ((null == usermlutName) || (0 == usermlutName.Length))
            {
                throw new ArgumentNullException("MoveDownSelectedMLUT_Method : usermlutName");
            }

            if (IntPtr.Zero != pCfe)
            {
                MoveDownSelectedMLUT(pCfe, (usermlutName + "\0").ToCharArray(), selectedIndex);
            }
        }

        /// <summary>
        /// 指定したIndexのGammaを削除する
        /// </summary>
        /// <param name="pCfe">CFEのポインタ</param>
        /// <param name="userGammaName">Gamma名</param>
        /// <param name="selectedIndex">Index序列号</param>
        public static void DeleteSelectedGammaByIndex_Method(IntPtr pCfe, string userGammaName, int selectedIndex)
        {
            // An empty string counts as null here and raises ArgumentNullException, so "" is
            // rejected even when no CFE is open. The handle is tested only after the name passes.
            if ((null == userGammaName) || (0 == userGammaName.Length))
            {
                throw new ArgumentNullException("MoveUpSelectedGamma_Method : userGammaName");
            }
            if (System.IntPtr.Zero != pCfe)
            {
                // The index is forwarded without a bounds check; only the name and handle are
                // validated.
                CfeWrapper.DeleteSelectedGammaByIndex(pCfe, (userGammaName + "\0").ToCharArray(), selectedIndex);
            }
        }

        /// <summary>
        /// 指定したIndexのMLUTを削除する
        /// </summary>
        /// <param name="pCfe">CFEのポインタ</param>
        /// <param name="usermlutname">MLUT名</param>
        /// <param name="selectedIndex">Index序列号</param>
        public static void DeleteSelectedMLUTByIndex_Method(IntPtr pCfe, string usermlutname, int selectedIndex)
        {
            // Uses the same order as the gamma variant. A bad name fails with an exception, while
            // a missing CFE handle makes the call a quiet no-op.
            if ((null == usermlutname) || (0 == usermlutname.Length))
            {
                throw new ArgumentNullException("DeleteSelectedMLUTByIndex_Method : usermlutname");
            }
            if (System.IntPtr.Zero != pCfe)
            {
                CfeWrapper.DeleteSelectedMLUTByIndex(pCfe, (usermlutname + "\0").ToCharArray(), selectedIndex);
            }
        }



        /// <summary>
        /// グラフのマウスアップ処理を行う
        /// </summary>
        /// <param name="pCfe">CFEのポインタ</param>
        /// <param name="curveName">カーブ名</param>
        public static void MouseUpAction_Method(IntPtr pCfe, string curveName)
        {
            // The mouse-up, mouse-down and move-curve-model wrappers all take only a curve name.
            // None of them passes coordinates. A null or empty name throws before the handle is
            // examined.
            if ((null == curveName) || (0 == curveName.Length))
            {
                throw new ArgumentNullException("MouseUpAction_Method : curveName");
            }

            if (System.IntPtr.Zero != pCfe)
            {
                // Runs only with a non-zero handle; otherwise nothing is sent and the caller gets
                // no indication.
                CfeWrapper.MouseUpAction(pCfe, (curveName + "\0").ToCharArray());
            }
        }

        /// <summary>
        /// グラフのマウスダウン処理を行う
        /// </summary>
        /// <param name="pCfe">CFEのポインタ</param>
        /// <param name="curveName">カーブ名</param>
        public static void MouseDownAction_Method(IntPtr pCfe, string curveName)
        {
            // Uses the same checks as MouseUpAction_Method: the name is validated first and
            // throws, then a zero handle skips the call.
            if ((null == curveName) || (0 == curveName.Length))
            {
                throw new ArgumentNullException("MouseDownAction_Method : curveName");
            }
            if (System.IntPtr.Zero != pCfe)
            {
                CfeWrapper.MouseDownAction(pCfe, (curveName + "\0").ToCharArray());
            }
        }

        /// <summary>
        /// 移動カーブモデルに変更を行う
        /// </summary>
        /// <param name="pCfe">CFEのポインタ</param>
        /// <param name="curveName">カーブ名</param>
        public static void MakeCfeIntoMoveCurveModel_Method(IntPtr pCfe, string curveName)
        {
            // A null or empty curve name throws ArgumentNullException; a zero handle leaves the
            // CFE untouched.
            if ((null == curveName) || (0 == curveName.Length))
            {
                throw new ArgumentNullException("MakeCfeIntoMoveCurveModel_Method : curveName");
            }

            if (System.IntPtr.Zero != pCfe)
            {
                CfeWrapper.MakeCfeIntoMoveCurveModel(pCfe, (curveName + "\0").ToCharArray());
            }
        }

        /// <summary>
        /// データテーブル定義の番号を取得する。
        /// </summary>
        /// <param name="pCfe">CFEのポインタ</param>
        /// <param name="curveName">カーブ名</param>
        public static TableSelType GetCurveTableSelNo_Method(IntPtr pCfe, string curveName)
        {
            if ((null == curveName) || (0 == curveName.Length))
            {
                throw new ArgumentNullException("GetCurveTableSelNo_Method : curveName");
            }

            // -1 is the value returned when pCfe is zero, because the CFE is not queried in that
            // case.
            Int32 retval = -1;

            if (System.IntPtr.Zero != pCfe)
            {
                retval = CfeWrapper.GetCurveTableSelNo(pCfe, (curveName + "\0").ToCharArray());
            }

            // C# enum casts do not validate, so -1 or any other integer from GetCurveTableSelNo
            // comes back as a TableSelType even when no member has that value. Callers comparing
            // against named members should allow for that.
            return (TableSelType)retval;
        }

        /// <summary>
        /// データテーブル定義の番号を設定する。
        /// </summary>
        /// <param name="pCfe">CFEのポインタ</param>
        /// <param name="curveName">カーブ名</param>
        /// <param name="tableSel">データテーブル定義No</param>
        public static void SetCurveTableSelNo_Method(IntPtr pCfe, string curveName, TableSelType tableSel)
        {
            if ((null == curveName) || (0 == curveName.Length))
            {
                throw new ArgumentNullException("SetCurveTableSelNo_Method : curveName");
            }

            if (System.IntPtr.Zero != pCfe)
            {
                // The enum is sent as its underlying Int32. A value read with
                // GetCurveTableSelNo_Method can therefore be passed back here unchanged.
                CfeWrapper.SetCurveTableSelNo(pCfe, (curveName + "\0").ToCharArray(), (Int32)tableSel);
            }
        }

        /// <summary>
        /// 粘贴曲线数据到当前的画板上
        /// </summary>
        /// <param name="curveName">AES(Hashtable{(CAM_Master,CAM_Master)})</param>
        /// <param name="pCfe">Curvesのポインター</param>
        public static void PasteGammaData(Hashtable curveName, IntPtr pCfe)
        {
            // Only a null table throws. An empty table simply runs the loop zero times, and pCfe
            // is not tested against IntPtr.Zero in this method.
            if (null == curveName)
            {
                throw new ArgumentNullException("curveName is null");
            }

            // Any exception, from the casts or from the CFE call, ends the loop at that entry and
            // is discarded. The entries before it have already been pasted and the caller is not
            // told.
            try
            {
                // Reads the common-control handle once and reuses it for every key/value pair.
                IntPtr pCommonControl = CommonControlWrapper.CommonControl;
                foreach (String key in curveName.Keys)
                {
                    // Each key and its value are both sent as NUL-terminated char arrays. The
                    // foreach declares keys as String and the value is cast to String, so a
                    // non-string key or value raises InvalidCastException, which the catch
                    // swallows. A null value becomes "\0".
                    PasteGammaData(pCommonControl, (key + "\0").ToCharArray(), ((String)curveName[key] + "\0").ToCharArray(), pCfe);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// ガンマデータの名称変更を行う
        /// </summary>
        /// <param name="oldName">元ガンマデータ名</param>
        /// <param name="newName">新ガンマデータ名</param>
        /// <param name="pCfe">Curvesのポインター</param>
        public static void RenameGammaData(IntPtr pCfe, string oldName, string newName)
        {
            // All three conditions must hold or nothing happens. Exceptions from the ID lookup or
            // the rename are caught and discarded.
            try
            {
                if ((IntPtr.Zero != pCfe) && (!string.IsNullOrEmpty(oldName)) && (!string.IsNullOrEmpty(newName)))
                {
                    // First resolves oldName to a curve ID with GetCurveID, then issues the rename
                    // by that ID. Only the new name is sent as a NUL-terminated char array.
                    CfeWrapper.RenameGammaData(pCfe, CfeWrapper.GetCurveID(pCfe, oldName), (newName + "\0").ToCharArray());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// ガンマデータの削除を行う
        /// </summary>
        /// <param name="GammaDataName">ガンマデータ名</param>
        /// <param name="pCfe">Curvesのポインター</param>
        public static void DeleteGammaData(IntPtr pCfe, string GammaDataName)
        {
            // Has no try/catch, unlike NewGammaData and RenameGammaData, so exceptions from the
            // delete reach the caller. A zero handle or an empty name skips the call.
            if ((IntPtr.Zero != pCfe) && (!string.IsNullOrEmpty(GammaDataName)))
            {
                CfeWrapper.DeleteGammaData(pCfe, (GammaDataName + "\0").ToCharArray());
            }
        }

        /// <summary>
        /// ガンマデータのコメント1を編集する
        /// </summary>
        /// <param name="name">ガンマデータ名</param>
        /// <param name="comment1">ガンマデータのコメント1</param>
        /// <param name="pCfe">Curvesのポインター</param>
        public static void EditGammaDataComment1_Method(IntPtr pCfe, string name, string comment1)
        {
            // The name must be non-empty, but comment1 only has to be non-null. An empty comment
            // becomes a single '\0' char. The curve is addressed by the ID that GetCurveID returns
            // for the NUL-terminated name.
            if ((IntPtr.Zero != pCfe) && (!string.IsNullOrEmpty(name)) && (comment1 != null))
            {
                CfeWrapper.EditGammaDataComment1(
                    pCfe, CfeWrapper.GetCurveID(pCfe, (name + "\0").ToCharArray()), (comment1 + "\0").ToCharArray());
            }
        }

        /// <summary>
        /// ガンマデータのコメント2を編集する
        /// </summary>
        /// <param name="name">ガンマデータ名</param>
        /// <param name="comment2">ガンマデータのコメント2</param>
        /// <param name="pCfe">Curvesのポインター</param>
        public static void EditGammaDataComment2_Method(IntPtr pCfe, string name, string comment2)
        {
            // Follows the same rules as the comment-1 editor: a non-empty name, a non-null comment
            // (empty allowed), and the target resolved to an ID through GetCurveID.
            if ((IntPtr.Zero != pCfe) && (!string.IsNullOrEmpty(name)) && (comment2 != null))
            {
                CfeWrapper.EditGammaDataComment2(
                    pCfe, CfeWrapper.GetCurveID(pCfe, (name + "\0").ToCharArray()), (comment2 + "\0").ToCharArray());
            }
        }

        /// <summary>
        /// 指定の名前でガンマデータの新規登録を行う
        /// </summary>
        /// <param name="gammaName">ガンマデータ名</param>
        /// <param name="pCfe">Curvesのポインター</param>
        public static void NewGammaData(IntPtr pCfe, string gammaName)
        {
            // Creation failures stay hidden. An invalid handle or name, or any exception thrown by
            // NewGammaData, all end with a normal return.
            try
            {
                if ((IntPtr.Zero != pCfe) && (!string.IsNullOrEmpty(gammaName)))
                {
                    CfeWrapper.NewGammaData(pCfe, (gammaName + "\0").ToCharArray());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 新規に調整点で、コントロールポイントを追加する。
        /// </summary>
        /// <param name="pCfe">CFEのポインタ</param>
        /// <param name="curveName">カーブ名</param>
        /// <param name="ctrlpoint">ドラッグ中の座標点</param>
        public static void AddNewAdjustPointToCtrlPoints_Method(IntPtr pCfe, string curveName, PointF ctrlpoint)
        {
            // Splits the PointF into separate X and Y floats. A zero handle or a null or empty
            // curve name skips the call without error, unlike the mouse-up/down wrappers, which
            // throw on a bad name.
            if (IntPtr.Zero != pCfe && !string.IsNullOrEmpty(curveName))
            {
                CfeWrapper.AddNewAdjustPointToCtrlPoints(pCfe, (curveName + "\0").ToCharArray(), ctrlpoint.X, ctrlpoint.Y);
            }
        }

        /// <summary>
        /// 既存の調整点がマウスでクリックされた際のメソッド
        /// </summary>
        /// <param name="pCfe">CFEのポインタ</param>
        /// <param name="curveName">カーブ名</param>
        /// <param name="pointType">グラフの調整点又は両方向調整点</param>
        public static void ProcessExistAdjPtMouseClicked_Method(IntPtr pCfe, string curveName, CvpAdjustPointStyleType pointType)
        {
            if (System.IntPtr.Zero != pCfe && !string.IsNullOrEmpty(curveName))
            {
                // The point style enum is passed through as given; only the handle and curve name
                // are checked.
                CfeWrapper.ProcessExistAdjPtMouseClicked(pCfe, (curveName + "\0").ToCharArray(), pointType);
            }
        }
        
        /// <summary>
        /// グラフとマウスの干渉を処理する
        /// </summary>
        /// <param name="pCfe">CFEのポインタ</param>
        /// <param name="curveName">カーブ名</param>
        public static void ProcessGraphClick_Method(IntPtr pCfe, string curveName)
        {
            if (System.IntPtr.Zero != pCfe && !string.IsNullOrEmpty(curveName))
            {
                // Forwards only the curve name, with the same silent skip on a zero handle or an
                // empty name.
                CfeWrapper.ProcessGraphClick(pCfe, (curveName + "\0").ToCharArray());
            }
        }

        /// <summary>
        /// Only the handle is tested. newWidth and newHeight reach SetCurveSmoothProportion
        /// unchanged, including zero or negative values.
        /// </summary>
        public static void SetCurveSmoothProportion_Method(IntPtr pCfe, double newWidth, double newHeight)
        {
            if (IntPtr.Zero != pCfe)
            {
                CfeWrapper.SetCurveSmoothProportion(pCfe, newWidth, newHeight);
            }
        }

        /// <summary>
        /// 指定の名前でユーザガンマの新規登録を行う
        /// </summary>
        /// <param name="userGammaName">ユーザガンマ名</param>
        /// <param name="pCfe">Curvesのポインター</param>
        public static void NewUserGamma_Method(IntPtr pCfe, string userGammaName)
        {
            // Every failure path ends in a normal return: a zero handle, an empty name, or any
            // exception from NewUserGamma.
            try
            {
                if ((IntPtr.Zero != pCfe) && (!string.IsNullOrEmpty(userGammaName)))
                {
                    CfeWrapper.NewUserGamma(pCfe, (userGammaName + "\0").ToCharArray());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// MLUNを新規作成
        /// </summary>
        /// <param name="pCfe">Curvesのポインター</param>
        /// <param name="usermlutName">MLUN名</param>
        public static void NewUserMLUT_Method(IntPtr pCfe, string usermlutName)
        {
            // Follows the same silent pattern for MLUT creation; callers must check elsewhere
            // whether the MLUT now exists.
            try
            {
                if ((IntPtr.Zero != pCfe) && (!string.IsNullOrEmpty(usermlutName)))
                {
                    CfeWrapper.NewUserMLUT(pCfe, (usermlutName + "\0").ToCharArray());
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Validates both the path and the user gamma name before the handle, and each throws
        /// ArgumentNullException when null or empty. With a zero handle nothing is exported and no
        /// error is raised.
        /// </summary>
        public static void ExportUserGamma_Method(IntPtr pCfe, string usrGammaPath, string usrGammaName)
        {
            if ((null == usrGammaPath) || (0 == usrGammaPath.Length))
            {
                throw new ArgumentNullException("ExportUserGamma_Method : curveName");
            }
            if ((null == usrGammaName) || (0 == usrGammaName.Length))
            {
                throw new ArgumentNullException("ExportUserGamma_Method : curveName");
            }

            if (System.IntPtr.Zero != pCfe)
            {
                // Sends the path first and the user gamma name second, each as a NUL-terminated
                // char array.
                CfeWrapper.ExportUserGamma(pCfe, (usrGammaPath + "\0").ToCharArray(), (usrGammaName + "\0").ToCharArray());
            }
        }

        /// <summary>
        /// MLUN数据导出成MLNN文件
        /// </summary>
        /// <param name="pCfe">Curvesのポインター</param>
        /// <param name="usrmlutPath">MLUN文件的路径</param>
        /// <param name="usrmlutName">MLUN名</param>
        public static void ExportUserMLUT_Method(IntPtr pCfe, string usrmlutPath, string usrmlutName)
        {
            // Checks the path and then the name in the same way as the user gamma export, throwing
            // on null or empty.
            if ((null == usrmlutPath) || (0 == usrmlutPath.Length))
            {
                throw new ArgumentNullException("ExportUserGamma_Method : curveName");
            }
            if ((null == usrmlutName) || (0 == usrmlutName.Length))
            {
                throw new ArgumentNullException("ExportUserGamma_Method : curveName");
            }

            if (System.IntPtr.Zero != pCfe)
            {
                // The export runs only after both strings pass and the handle is non-zero.
                CfeWrapper.ExportUserMLUT(pCfe, (usrmlutPath + "\0").ToCharArray(), (usrmlutName + "\0").ToCharArray());
            }
        }

        /// <summary>
        /// 選択されたユーザガンマを削除
        /// </summary>
        /// <param name="pCfe">Curvesのポインター</param>
        /// <param name="userGammaName">ユーザガンマ名</param>
        public static void DeleteUserGamma_Method(IntPtr pCfe, string userGammaName)
        {
            // Deletes by name with no exception handling, so errors from DeleteUserGamma
            // propagate; a zero handle or an empty name skips it.
            if ((IntPtr.Zero != pCfe) && (!string.IsNullOrEmpty(userGammaName)))
            {
                CfeWrapper.DeleteUserGamma(pCfe, (userGammaName + "\0").ToCharArray());
            }
        }

        /// <summary>
        /// 選択されたMLUTを削除
        /// </summary>
        /// <param name="pCfe">Curvesのポインター</param>
        /// <param name="usermlutName">MLUT名</param>
        public static void DeleteUserMLUT_Method(IntPtr pCfe, string usermlutName)
        {
            // Has the same behaviour as DeleteUserGamma_Method, applied to an MLUT name.
            if ((IntPtr.Zero != pCfe) && (!string.IsNullOrEmpty(usermlutName)))
            {
                CfeWrapper.DeleteUserMLUT(pCfe, (usermlutName + "\0").ToCharArray());
            }
        }
        /// <summary>
        /// ユーザガンマの名称変更を行う
        /// </summary>
        /// <param name="userGammaName">ユーザガンマ名</param>
        /// <param name="pCfe">Curvesのポインター</param>
        public static void RenameUserGamma_Method(IntPtr pCfe, int userGammaID, string userGammaName)
        {
            // The user gamma is addressed by userGammaID, which is forwarded as given. Only the
            // new name is checked for null or empty.
            if ((IntPtr.Zero != pCfe) && (!string.IsNullOrEmpty(userGammaName)))
            {
                CfeWrapper.RenameUserGamma(pCfe, userGammaID, (userGammaName + "\0").ToCharArray());
            }
        }

        /// <summary>
        /// MLUTの名称変更を行う
        /// </summary>
        /// <param name="usermlutName">MLUT名</param>
        /// <param name="pCfe">Curvesのポインター</param>
        public static void RenameUserMLUT_Method(IntPtr pCfe, int usermlutID, string usermlutName)
        {
            // Renames by usermlutID; the ID is not validated here, only the handle and the new
            // name.
            if ((IntPtr.Zero != pCfe) && (!string.IsNullOrEmpty(usermlutName)))
            {
                CfeWrapper.RenameUserMLUT(pCfe, usermlutID, (usermlutName + "\0").ToCharArray());
            }
        }
        
        /// <summary>
        /// ユーザガンマのコメント1を編集する
        /// </summary>
        /// <param name="userGammaID">ユーザガンマID</param>
        /// <param name="comment1">コメント1</param>
        /// <param name="pCfe">Curvesのポインター</param>
        public static void EditUserGammaComment1_Method(IntPtr pCfe, int userGammaID, string comment1)
        {
            // Comments are only null-checked. An empty comment is allowed and goes out as a single
            // '\0'.
            if ((IntPtr.Zero != pCfe) && (comment1 != null))
            {
                CfeWrapper.EditUserGammaComment1(pCfe, userGammaID, (comment1 + "\0").ToCharArray());
            }
        }

        /// <summary>
        /// MLUTのコメント1を編集する
        /// </summary>
        /// <param name="usermlutID">MLUT ID</param>
        /// <param name="comment1">コメント1</param>
        /// <param name="pCfe">Curvesのポインター</param>
        public static void EditUserMLUTComment1_Method(IntPtr pCfe, int usermlutID, string comment1)
        {
            // Follows the same null-only check as the user gamma comment; the MLUT is addressed by
            // its ID.
            if ((IntPtr.Zero != pCfe) && (comment1 != null))
            {
                CfeWrapper.EditUserMLUTComment1(pCfe, usermlutID, (comment1 + "\0").ToCharArray());
            }
        }

        /// <summary>
        /// ユーザガンマのコメント2を編集する
        /// </summary>
        /// <param name="userGammaID">ユーザガンマID</param>
        /// <param name="comment2">コメント2</param>
        /// <param name="pCfe">Curvesのポインター</param>
        public static void EditUserGammaComment2_Method(IntPtr pCfe, int userGammaID, string comment2)
        {
            // Applies the comment-2 counterpart of the same rule: null skips the call, and empty
            // is sent as '\0'.
            if ((IntPtr.Zero != pCfe) && (comment2 != null))
            {
                CfeWrapper.EditUserGammaComment2(pCfe, userGammaID, (comment2 + "\0").ToCharArray());
            }
        }

        /// <summary>
        /// MLUTのコメント2を編集する
        /// </summary>
        /// <param name="usermlutID">MLUT ID</param>
        /// <param name="comment2">コメント2</param>
        /// <param name="pCfe">Curvesのポインター</param>
        public static void EditUserMLUTComment2_Method(IntPtr pCfe, int usermlutID, string comment2)
        {
            // Passes usermlutID through without validation.
            if ((IntPtr.Zero != pCfe) && (comment2 != null))
            {
                CfeWrapper.EditUserMLUTComment2(pCfe, usermlutID, (comment2 + "\0").ToCharArray());
            }
        }

        /// <summary>
        /// 现在的Gamma配下的Curveを新的Gammaに複製する。
        /// </summary>
        /// <param name="currentCfe">元CFEのポインタ</param>
        /// <param name="userGammaID">Gamma ID</param>
        public static void CopyUserGamma_Method(IntPtr currentCfe, int userGammaID)
        {
            // Only currentCfe is tested. The shared common-control handle from
            // CommonControlWrapper is passed alongside it without a check.
            if (IntPtr.Zero != currentCfe)
            {
                IntPtr pCommonControl = CommonControlWrapper.CommonControl;
                // Passes the common-control handle first, then the CFE, then the gamma ID.
                CfeWrapper.CopyUserGamma(pCommonControl, currentCfe, userGammaID);
            }
        }

        /// <summary>
        /// ユーザガンマを複製する
        /// </summary>
        /// <param name="pCommonControl">CommonControlクラスのポインタ</param>
        /// <param name="userGamma">ペースト対象</param>
        /// <param name="curves">AES値(CAM_MASTER-Gamma)</param>
        /// <param name="currentCfe">複製先のCFE</param>
        public static void PasteUserGamma_Method(IntPtr pCommonControl, Hashtable userGamma, Hashtable curves, IntPtr currentCfe)
        {
            // When pCommonControl is zero nothing is allocated or sent. currentCfe itself is never
            // tested here.
            if (IntPtr.Zero != pCommonControl)
            {
                // These flags record which of the two unmanaged blocks were allocated. The cleanup
                // below then releases exactly those and never touches a block left at IntPtr.Zero.
                bool bIsInitUserGamma = false;
                bool bIsInitCurves = false;
                // A null or empty table leaves its pointer at IntPtr.Zero, and that zero pointer
                // is what PasteUserGamma receives for it.
                IntPtr pHashTableToMapTransferStruct_userGamma = IntPtr.Zero;
                IntPtr pHashTableToMapTransferStruct_curves = IntPtr.Zero;
                if ((null != userGamma) && (0 < userGamma.Count))
                {
                    HashTableToMapTransferStruct structValue = new HashTableToMapTransferStruct();
                    structValue = new HashTableToMapTransferStruct();

                    // Allocates an unmanaged block sized for HashTableToMapTransferStruct and
                    // writes a default-constructed struct into it, so the fields start at their
                    // default values before the map is filled.
                    pHashTableToMapTransferStruct_userGamma = Marshal.AllocHGlobal(Marshal.SizeOf(structValue));
                    Marshal.StructureToPtr(structValue, pHashTableToMapTransferStruct_userGamma, false);

                    // Fills the block from the userGamma table, with InitStringMapStruct and
                    // SetStringMapItemValue handed to TransferHashTableDataToMap as its delegates.
                    TransferHashTableDataToMap(
                        pHashTableToMapTransferStruct_userGamma, userGamma,
                        CfeWrapper.InitStringMapStruct, CfeWrapper.SetStringMapItemValue);
                    bIsInitUserGamma = true;
                }

                // Repeats the same steps for the curves table in a separate block, so the two maps
                // never share memory.
                if ((null != curves) && (0 < curves.Count))
                {
                    HashTableToMapTransferStruct structValue = new HashTableToMapTransferStruct();
                    structValue = new HashTableToMapTransferStruct();

                    pHashTableToMapTransferStruct_curves = Marshal.AllocHGlobal(Marshal.SizeOf(structValue));
                    Marshal.StructureToPtr(structValue, pHashTableToMapTransferStruct_curves, false);

                    TransferHashTableDataToMap(
                        pHashTableToMapTransferStruct_curves, curves,
                        CfeWrapper.InitStringMapStruct, CfeWrapper.SetStringMapItemValue);
                    bIsInitCurves = true;
                }

                // Either map pointer may be IntPtr.Zero at this point if its table was null or
                // empty.
                CfeWrapper.PasteUserGamma(
                    pCommonControl,
                    pHashTableToMapTransferStruct_userGamma,
                    pHashTableToMapTransferStruct_curves,
                    currentCfe);

                // The release order matters. ReleaseStringMapStruct runs on the block while it is
                // still allocated, and only then does FreeHGlobal free the block itself; the
                // reverse would hand freed memory to the release call.
                if (bIsInitUserGamma == true)
                {
                    CfeWrapper.ReleaseStringMapStruct(pHashTableToMapTransferStruct_userGamma);
                    Marshal.FreeHGlobal(pHashTableToMapTransferStruct_userGamma);
                }

                // Cleans up the curves block in the same order, guarded by its own flag.
                if (bIsInitCurves == true)
                {
                    CfeWrapper.ReleaseStringMapStruct(pHashTableToMapTransferStruct_curves);
                    Marshal.FreeHGlobal(pHashTableToMapTransferStruct_curves);
                }

             }
        }

        /// <summary>
        /// gammaをGammaに追加する
        /// </summary>
        /// <param name="pCfe">Curvesのポインター</param>
        /// <param name="curveID">Curve Name ID</param>
        /// <param name="userGammaID">Gamma Name ID</param>
        public static void AddGammaDataToUserGamma_Method(IntPtr pCfe, int curveID, int userGammaID)
        {
            // curveID and userGammaID are forwarded as given; only the handle is checked.
            if (IntPtr.Zero != pCfe)
            {
                CfeWrapper.AddGammaDataToUserGamma(pCfe, curveID, userGammaID);
            }
        }

        /// <summary>
        /// MLUTをMLUTグループに追加する
        /// </summary>
        /// <param name="pCfe">Curvesのポインター</param>
        /// <param name="mlutID">MLUN Name ID</param>
        /// <param name="mlutgroupID">MLUTG ID</param>
        public static void AddMLUTDataToMLUTGroup_Method(IntPtr pCfe, int mlutID, int mlutgroupID)
        {
            // Passes the MLUT ID and the group ID unchecked; a zero handle skips the call.
            if (IntPtr.Zero != pCfe)
            {
                CfeWrapper.AddMLUTDataToMLUTGroup(pCfe, mlutID, mlutgroupID);
            }
        }

        /// <summary>
        /// Cfeファイルを開く
        /// </summary>
        /// <overviews>
        /// Cfeファイルを開く
        /// </overviews>
        public static IntPtr OpenCfeFile_Method(IntPtr pCommonControl, string cfeFilePath, string ce2FilePath)
        {
            // Starts as IntPtr.Zero and stays that way when the common-control handle or either
            // path is missing. Callers must test the result before using it as pCfe.
            IntPtr pCfe = IntPtr.Zero;

            if ((System.IntPtr.Zero != pCommonControl) &&
                (!string.IsNullOrEmpty(cfeFilePath)) && 
                (!string.IsNullOrEmpty(ce2FilePath)))
            {
                // Sends the CFE path and the CE2 path as NUL-terminated char arrays and returns
                // whatever handle OpenCfeFile gives back, unexamined.
                pCfe = CfeWrapper.OpenCfeFile(pCommonControl, (cfeFilePath + "\0").ToCharArray(), (ce2FilePath + "\0").ToCharArray());
            }

            return pCfe;
        }

        /// <summary>
        /// Cfe閉じる
        /// </summary>
        /// <overviews>
        /// Cfe閉じる
        /// </overviews>
        public static void CloseCfeFile_Method(IntPtr pCfe)
        {
            // Closing takes the common-control handle from CommonControlWrapper.CommonControl,
            // whereas OpenCfeFile_Method is given it as a parameter.
            if (System.IntPtr.Zero != pCfe)
            {
                IntPtr pCommonControl = CommonControlWrapper.CommonControl;
                CfeWrapper.CloseCfeFile(pCommonControl, pCfe);
            }
        }

        /// <summary>
        /// 終了処理を行う
        /// </summary>
        public static void Exit_Method(IntPtr pCommonControl)
        {
            if (System.IntPtr.Zero != pCommonControl)
            {
                // Exceptions from Exit are discarded, so the caller's shutdown continues even if
                // the CFE side fails.
                try
                {
                    CfeWrapper.Exit(pCommonControl);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// カメラ情報取得
        /// </summary>
        /// <overviews>
        /// カメラ情報取得
        /// </overviews>
        public static StringTransferCammInfoStruct GetTransferCamInfoStruc_Method(IntPtr pCfe)
        {
            // For a zero handle this default struct is returned with none of its fields filled.
            StringTransferCammInfoStruct stringTransferCammInfoStructData = new StringTransferCammInfoStruct();
            if (System.IntPtr.Zero != pCfe)
            {
                TransferCamInfoStruct structValue = new TransferCamInfoStruct();
                // Allocates an unmanaged block the size of TransferCamInfoStruct and writes an
                // empty struct into it before GetTransferInfoStruct fills the block.
                IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(structValue));
                Marshal.StructureToPtr(structValue, ptr, false);
                CfeWrapper.GetTransferInfoStruct(pCfe, ptr);

                // Re-reads the block after the call to pick up the pointers, lengths and flags it
                // now holds.
                structValue = (TransferCamInfoStruct)Marshal.PtrToStructure(ptr, typeof(TransferCamInfoStruct));

                //Table
                IntPtr pTable = structValue.Table;
                // PtrToStringUni with a length copies exactly that many UTF-16 chars into a new
                // managed string, so no terminator is needed. A TableLength of 12 yields a 12-char
                // string. Every table and MLUT name below is read this way.
                string tableValue = Marshal.PtrToStringUni(pTable, structValue.TableLength);
                stringTransferCammInfoStructData.Table = tableValue;

                //Tabl1
                IntPtr pTable1 = structValue.Table1;
                string table1Value = Marshal.PtrToStringUni(pTable1, structValue.Table1Length);
                stringTransferCammInfoStructData.Table1 = table1Value;

                //Tabl2
                IntPtr pTable2 = structValue.Table2;
                string table2Value = Marshal.PtrToStringUni(pTable2, structValue.Table2Length);
                stringTransferCammInfoStructData.Table2 = table2Value;

                //Table3
                IntPtr pTable3 = structValue.Table3;
                string table3Value = Marshal.PtrToStringUni(pTable3, structValue.Table3Length);
                stringTransferCammInfoStructData.Table3 = table3Value;

                //Table4
                IntPtr pTable4 = structValue.Table4;
                string table4Value = Marshal.PtrToStringUni(pTable4, structValue.Table4Length);
                stringTransferCammInfoStructData.Table4 = table4Value;

                //Table5
                IntPtr pTable5 = structValue.Table5;
                string table5Value = Marshal.PtrToStringUni(pTable5, structValue.Table5Length);
                stringTransferCammInfoStructData.Table5 = table5Value;

                //MLUTName1
                IntPtr pMLUTName1 = structValue.Tab1MLUTName;
                // Reads each tab's MLUT name from its own pointer/length pair, Tab1 through Tab5,
                // into the field of the same tab.
                string mLUTName1Value = Marshal.PtrToStringUni(pMLUTName1, structValue.Tab1MLUTNameLength);
                stringTransferCammInfoStructData.Tab1MLUTName = mLUTName1Value;

                //MLUTName2
                IntPtr pMLUTName3 = structValue.Tab2MLUTName;
                string mLUTName3Value = Marshal.PtrToStringUni(pMLUTName3, structValue.Tab2MLUTNameLength);
                stringTransferCammInfoStructData.Tab2MLUTName = mLUTName3Value;

                //MLUTName3
                IntPtr pMLUTName2 = structValue.Tab3MLUTName;
                string mLUTName2Value = Marshal.PtrToStringUni(pMLUTName2, structValue.Tab3MLUTNameLength);
                stringTransferCammInfoStructData.Tab3MLUTName = mLUTName2Value;

                //MLUTName4
                IntPtr pMLUTName4 = structValue.Tab4MLUTName;
                string mLUTName4Value = Marshal.PtrToStringUni(pMLUTName4, structValue.Tab4MLUTNameLength);
                stringTransferCammInfoStructData.Tab4MLUTName = mLUTName4Value;

                //MLUTName5
                IntPtr pMLUTName5 = structValue.Tab5MLUTName;
                string mLUTName5Value = Marshal.PtrToStringUni(pMLUTName5, structValue.Tab5MLUTNameLength);
                stringTransferCammInfoStructData.Tab5MLUTName = mLUTName5Value;

                // Copies the count, MLUT state, selected MLUT and the nine per-slot selection
                // flags as plain values, with no conversion.
                stringTransferCammInfoStructData.num = structValue.num;
                stringTransferCammInfoStructData.mlutState = structValue.mlutState;
                stringTransferCammInfoStructData.selectMLUT = structValue.selectMLUT;
                stringTransferCammInfoStructData.selectMLUT1Flag = structValue.selectMLUT1Flag;
                stringTransferCammInfoStructData.selectMLUT2Flag = structValue.selectMLUT2Flag;
                stringTransferCammInfoStructData.selectMLUT3Flag = structValue.selectMLUT3Flag;
                stringTransferCammInfoStructData.selectMLUT4Flag = structValue.selectMLUT4Flag;
                stringTransferCammInfoStructData.selectMLUT5Flag = structValue.selectMLUT5Flag;
                stringTransferCammInfoStructData.selectMLUT6Flag = structValue.selectMLUT6Flag;
                stringTransferCammInfoStructData.selectMLUT7Flag = structValue.selectMLUT7Flag;
                stringTransferCammInfoStructData.selectMLUT8Flag = structValue.selectMLUT8Flag;
                stringTransferCammInfoStructData.selectMLUT9Flag = structValue.selectMLUT9Flag;

                // All strings have already been copied into managed memory, so
                // DeleteCamInfoStructPointer runs next. Only after it is the block itself freed.
                CfeWrapper.DeleteCamInfoStructPointer(pCfe, ptr);
                Marshal.FreeHGlobal(ptr);
            }

            return stringTransferCammInfoStructData;
        }

        /// <summary>
        /// 最近使用したファイルの一覧を取得する
        /// </summary>
        /// <param name="pCommonCtrol">pCommonControl(CfeのpCommonControl)</param>
        public static ArrayList GetRecentFileStruct(IntPtr pCommonCtrol)
        {
            // An empty list is returned when the handle is zero.
            ArrayList list = new ArrayList();
            if (System.IntPtr.Zero != pCommonCtrol)
            {
                RecentFilesInStruct structValue = new RecentFilesInStruct();
                IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(structValue));
                Marshal.StructureToPtr(structValue, ptr, false);
                // SetRecentFileStruct fills the block; the code then reads an entry count and a
                // base pointer to the entries from it.
                CfeWrapper.SetRecentFileStruct(pCommonCtrol, ptr);

                structValue = (RecentFilesInStruct)Marshal.PtrToStructure(ptr, typeof(RecentFilesInStruct));

                // size gives the number of entries to read, and a size of zero leaves the list
                // empty.
                int entryCount = structValue.size;

                for (int i = 0; i < entryCount; i++)
                {
                    // Each RecentFileStruct entry is read at a stride of its unmanaged size from the
                    // array base (8 bytes in a 32-bit process, 16 in a 64-bit one); ToInt64 keeps
                    // the full address. The stride must match the native entry layout.
                    IntPtr pReFileStru = new IntPtr(structValue.recentFileStruct.ToInt64() + i * Marshal.SizeOf(typeof(RecentFileStruct)));
                    RecentFileStruct reFileStruValue = new RecentFileStruct();

                    reFileStruValue = (RecentFileStruct)Marshal.PtrToStructure(
                        pReFileStru, typeof(RecentFileStruct));
                    // Each file name is copied by its pointer and length, and the names are added
                    // in array order.
                    string value = Marshal.PtrToStringUni(reFileStruValue.FileName, reFileStruValue.FileNameLength);
                    list.Add(value);
                }

                // DeleteRecentFileStruct runs only after every name has been copied; the block is
                // freed afterwards.
                CfeWrapper.DeleteRecentFileStruct(pCommonCtrol, ptr);
                Marshal.FreeHGlobal(ptr);
            }

            return list;
        }

        /// <summary>
        /// ユーザガンマのタイプを確認
        /// </summary>
        /// <param name="userGammaName">ユーザガンマ名</param>
        /// <param name="pCfe">Curvesのポインター</param>
        /// <returns>Table番号</returns>
        public static int GetUserGammaType_Method(IntPtr pCfe, string userGammaName)
        {
            // A null or empty name throws before the handle is examined.
            if ((null == userGammaName) || (0 == userGammaName.Length))
            {
                throw new ArgumentNullException("GetUserGammaType_Method : userGammaName");
            }

            // -1 is returned when pCfe is zero, because no lookup is made in that case.
            Int32 retval = -1;
            if (System.IntPtr.Zero != pCfe)
            {
                retval = CfeWrapper.GetUserGammaType(pCfe, (userGammaName + "\0").ToCharArray());
            }

            return retval;
        }
        /// <summary>
        /// Warningの値を取得する
        /// </summary>
        /// <param name="pCfe">Cfe</param>
        /// <param name="strKey">キーの値</param>
        public static string GetWarningValueByKey_Method(IntPtr pCfe, string strKey)
        {
            // A null or empty key throws; a zero handle returns string.Empty without allocating.
            if ((null == strKey) || (0 == strKey.Length))
            {
                throw new ArgumentNullException("GetUserGammaType_Method :strKey");
            }

            string retValue = string.Empty;
            if (System.IntPtr.Zero != pCfe)
            {
                WarningValueStruct structValue = new WarningValueStruct();
                IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(structValue));
                Marshal.StructureToPtr(structValue, ptr, false);
                // Passes the output block before the NUL-terminated key.
                CfeWrapper.GetWarningValueByKey(pCfe, ptr, (strKey + "\0").ToCharArray());
                structValue = (WarningValueStruct)Marshal.PtrToStructure(ptr, typeof(WarningValueStruct));
                // The warning text is copied using warningSize as its length in chars.
                retValue = Marshal.PtrToStringUni(structValue.warningValue, structValue.warningSize);
                // Releases the CFE side first, then frees the managed allocation.
                CfeWrapper.DeleteWarningValueByKey(pCfe, ptr);
                Marshal.FreeHGlobal(ptr);
            }
            return retValue;
        }

        /// <summary>
        /// 現状のユーザガンマ名称を取得する。
        /// </summary>
        /// <param name="pCfe">pCfeのポインタ</param>
        /// <returns>ユーザガンマ名</returns>
        public static string GetCurUserGammaName_Method(IntPtr pCfe)
        {
            // Stays string.Empty when the handle is zero.
            string retValue = string.Empty;
            if (System.IntPtr.Zero != pCfe)
            {
                CurUserGammaNameStruct structValue = new CurUserGammaNameStruct();
                IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(structValue));
                Marshal.StructureToPtr(structValue, ptr, false);
                // GetCurrentUserGammaName fills the block with a name pointer and a length, which
                // are read back and copied before DeleteCurrentUserGammaName runs.
                CfeWrapper.GetCurrentUserGammaName(pCfe, ptr);
                structValue = (CurUserGammaNameStruct)Marshal.PtrToStructure(ptr, typeof(CurUserGammaNameStruct));
                retValue = Marshal.PtrToStringUni(structValue.curUserGammaName, structValue.curUserGammaNameSize);
                CfeWrapper.DeleteCurrentUserGammaName(pCfe, ptr);
                Marshal.FreeHGlobal(ptr);
            }

            return retValue;
        }

        /// <summary>
        /// ユーザガンマをカメラに送信する
        /// </summary>
        /// <param name="pCfe">Curvesのポインター</param>
        /// <param name="usrGammaName">ユーザガンマ名</param>
        public static void SendUserGammaToCamera_Method(IntPtr pCfe, string usrGammaName)
        {
            // A zero handle or an empty name skips the send silently, with no exception.
            if (System.IntPtr.Zero != pCfe && !string.IsNullOrEmpty(usrGammaName))
            {
                CfeWrapper.SendUserGammaToCamera(pCfe, (usrGammaName + "\0").ToCharArray());
            }
        }

        /// <summary>
        /// The MLUT-group counterpart of SendUserGammaToCamera_Method. A zero handle or a null or
        /// empty group name skips the send without error.
        /// </summary>
        public static void SendMLUTGroupToCamera_Method(IntPtr pCfe, string mlutGroupName)
        {
            if (System.IntPtr.Zero != pCfe && !string.IsNullOrEmpty(mlutGroupName))
            {
                CfeWrapper.SendMLUTGroupToCamera(pCfe, (mlutGroupName + "\0").ToCharArray());
            }
        }

        /// <summary>
        /// MessageBox画面のパラメータを取得する。
        /// </summary>
        /// <returns>MessageDialogのパラメータ</returns>
        public static CfeDialogParam GetDialogPameter_Method()
        {
            // Needs no handle. The dialog parameters are read on every call, so it always
            // allocates and frees a block.
            CfeDialogParam retValue = new CfeDialogParam();

            #region 铸造
            //DLLから値を取得する。
            CfeDialogParamStruct structValue = new CfeDialogParamStruct();
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(structValue));
            Marshal.StructureToPtr(structValue, ptr, false);
            CfeWrapper.GetDialogPameter(ptr);
            structValue = (CfeDialogParamStruct)Marshal.PtrToStructure(ptr, typeof(CfeDialogParamStruct));
            // The message and title are copied by pointer and length, like the other string reads.
            retValue.ShowMSG = Marshal.PtrToStringUni(structValue.ShowMSG, structValue.ShowMSGLength);
            retValue.TitleMSG = Marshal.PtrToStringUni(structValue.TitleMSG, structValue.TitleMSGLength);
            // Buttons and ICON are integers cast straight to the WinForms MessageBoxButtons and
            // MessageBoxIcon enums, so they are read as those enums' numeric values without
            // validation.
            retValue.Buttons = (MessageBoxButtons)(structValue.Buttons);
            retValue.ICON = (MessageBoxIcon)(structValue.ICON);
            // ReleaseDialogPameter runs on the block before FreeHGlobal frees it.
            CfeWrapper.ReleaseDialogPameter(ptr);
            Marshal.FreeHGlobal(ptr);
            #endregion

            return retValue;
        }

        /// <summary>
        /// ガンマーファイルのバージョンを取得する
        /// </summary>
        /// <param name="gammaFilePath">ガンマーファイルのパス</param>
        /// <returns>ガンマーのバージョン</returns>
        public static int RetrieveGammaFileVersion_Method(string gammaFilePath)
        {
            // 0 is the version returned for a null or empty path, without calling
            // RetrieveGammaFileVersion.
            int gammaVersion = 0;
            if (!string.IsNullOrEmpty(gammaFilePath))
            {
                gammaVersion = CfeWrapper.RetrieveGammaFileVersion((gammaFilePath + "\0").ToCharArray());
            }
            return gammaVersion;
        }

        /// <summary>
        /// Cfeファイルのロックを解除
        /// </summary>
        /// <param name="pCfe">Curvesのポインター</param>
        public static void UnlockCfeFile_Method(IntPtr pCfe)
        {
            // A zero handle skips the unlock without error.
            if (System.IntPtr.Zero != pCfe)
            {
                CfeWrapper.UnlockCfeFile(pCfe);
            }
        }

        /// <summary>
        /// 根据MLUT属性ID获得MLUT的名字
        /// </summary>
        /// <param name="pCfe">Curvesのポインター</param>
        /// <param name="monitorLutId">MLUT属性ID</param>
        /// <returns>MLUT名</returns>
        public static string GetMLUTNameByID_Method(IntPtr pCfe, int monitorLutId)
        {
            // This empty table is replaced by whatever GetStringArrayFromDLL returns.
            Hashtable hash = new Hashtable();

            // GetMLUTNameByID_TmpMethod receives only pCfe and the string-array pointer. The ID is
            // therefore placed in the static SPECIAL_ID_BUFFER for it to read.
            SPECIAL_ID_BUFFER = monitorLutId;
            DLLGetStringArrayMethodHandle tmpHandle =
                new DLLGetStringArrayMethodHandle(GetMLUTNameByID_TmpMethod);

            hash = CfeWrapper.GetStringArrayFromDLL(pCfe, tmpHandle);

            // Resetting to ERROR_ID afterwards makes any later invocation of the callback skip the
            // CFE query.
            SPECIAL_ID_BUFFER = ERROR_ID;

            // Returns the name stored under key -1 in the returned table. The Hashtable indexer
            // yields null when that key is absent, and that null is returned.
            return (string)hash[-1];
        }

        /// <summary>
        /// The callback queries only when the handle is non-zero and SPECIAL_ID_BUFFER holds a real
        /// ID. Otherwise lpStringArray is left as supplied.
        /// </summary>
        private static void GetMLUTNameByID_TmpMethod(IntPtr pCfe, IntPtr lpStringArray)
        {
            if ((System.IntPtr.Zero != pCfe) && (SPECIAL_ID_BUFFER != ERROR_ID))
            {
                CfeWrapper.GetMLUTNameByID(pCfe, lpStringArray, SPECIAL_ID_BUFFER);
            }
        }

        /// <summary>
        /// 获得MLUTListView每一列的宽度
        /// </summary>
        /// <param name="pCfe">Curvesのポインター</param>
        /// <returns>MLUTListView每一列的宽度</returns>
        public static MLUTListViewColumnWidthTransfer GetMLUTListColumnWidth_Method(IntPtr pCfe)
        {
            // Wraps GetMLUTListColumnWidth in a ProcessListViewColumnWidthHandle so the shared
            // reader can call it on the block it prepares.
            ProcessListViewColumnWidthHandle dllMethod = new ProcessListViewColumnWidthHandle(CfeWrapper.GetMLUTListColumnWidth);
            return GetMLListViewColumnWidth(pCfe, dllMethod);
        }

        /// <summary>
        /// Reads column widths through dllMethod into an unmanaged block. A zero handle returns a
        /// default struct, and any exception is swallowed, leaving retValue at whatever was
        /// assigned before the failure.
        /// </summary>
        private static MLUTListViewColumnWidthTransfer GetMLListViewColumnWidth(IntPtr pCfe, ProcessListViewColumnWidthHandle dllMethod)
        {
            MLUTListViewColumnWidthTransfer retValue = new MLUTListViewColumnWidthTransfer();

            if (System.IntPtr.Zero != pCfe)
            {
                try
                {
                    MLUTListViewColumnWidthTransfer structValue = new MLUTListViewColumnWidthTransfer();
                    // Allocates a block the size of MLUTListViewColumnWidthTransfer, seeded with
                    // an empty struct, for dllMethod to fill.
                    IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(structValue));
                    Marshal.StructureToPtr(structValue, ptr, false);

                    dllMethod(pCfe, ptr);

                    structValue = (MLUTListViewColumnWidthTransfer)Marshal.PtrToStructure(ptr, typeof(MLUTListViewColumnWidthTransfer));

                    // The struct is copied by value, so the default substitution below changes
                    // only the returned copy.
                    retValue = structValue;

                    // Defaults apply only when all seven widths equal EMPTY_WIDTH. If even one
                    // width was set, every value is kept as read, including any others still at
                    // EMPTY_WIDTH.
                    if ((retValue.CDLWidth == EMPTY_WIDTH) &&
                        (retValue.nameWidth == EMPTY_WIDTH) &&
                        (retValue.mainGammaWidth == EMPTY_WIDTH) &&
                        (retValue.displayGammaWidth == EMPTY_WIDTH) &&
                        (retValue.updateWidth == EMPTY_WIDTH) &&
                        (retValue.commentWidth == EMPTY_WIDTH) &&
                        (retValue.typeWidth == EMPTY_WIDTH))
                    {
                        retValue.nameWidth = NAMEWIDTH;
                        retValue.mainGammaWidth = MAINGAMMAWIDTH;
                        retValue.CDLWidth = CDLWIDTH;
                        retValue.displayGammaWidth = DISPLAYGAMMAWIDTH;
                        retValue.commentWidth = COMMENTWIDTH;
                        retValue.updateWidth = UPDATEWIDTH;
                        retValue.typeWidth = MLUTLISTTYPEWIDTH;
                    }

                    // Unlike the string readers, this one makes no CFE-side release call; only the
                    // block is freed.
                    Marshal.FreeHGlobal(ptr);
                }
                catch
                {
                }
            }

            return retValue;
        }

        /// <summary>
        /// 获得MLUTListView中需要颜色显示的名字的组合
        /// </summary>
        /// <param name="pCfe">Curvesのポインター</param>
        /// <returns>MLUTListViewに表示するMLUTリスト(Hashtable{(MLUTID,MLUT名),string})</returns>
        public static Hashtable GetMLUTNameNeedColorInMLUTList(IntPtr pCfe)
        {
            Hashtable hashtable = new Hashtable();
            // The draw zone status decides which MLUTs are listed.
            MLUTVectorStyle mlutVStyle = GetMLUTModelDrawZoneStatus_Method(pCfe);
            MonitorLutPropertyDataCollection mlutData = new MonitorLutPropertyDataCollection();
            switch (mlutVStyle)
            {
                case MLUTVectorStyle.VECTORMLUTGROUPSELECTED:
                    string mLUTGroupName = GetCurrentMLUTGroupName_Method(pCfe);
                    // For a selected group, the MLUT names in the current group are collected and
                    // each is looked up for its ID and name.
                    ArrayList mLUTColl = GetSelectedMLUTNameInUserMLUT_Method(pCfe, mLUTGroupName);
                    foreach (String mLUTName in mLUTColl)
                    {
                        if ((string.Empty != mLUTName) && (0 != mLUTName.Length))
                        {
                            mlutData = GetMLUTPropertyDataByName_Method(pCfe, mLUTName);
                            // Duplicates are filtered by name with ContainsValue, a linear scan of
                            // the values. Two IDs sharing a name produce one entry, and the first
                            // one seen is kept.
                            if (!hashtable.ContainsValue(mlutData.MonitorLutName))
                            {
                                hashtable.Add(mlutData.MonitorLutID, mlutData.MonitorLutName);
                            }
                        }
                    }
                    break;
                // These four single-MLUT styles add only the current MLUT, so the table ends up
                // with exactly one entry.
                case MLUTVectorStyle.STYLE_MODEL11:
                case MLUTVectorStyle.STYLE_MODEL21:
                case MLUTVectorStyle.STYLE_MODEL41:
                case MLUTVectorStyle.STYLE_MODEL51:
                    string curMLUTName = GetCurrentMLUTName_Method(pCfe);
                    mlutData = GetMLUTPropertyDataByName_Method(pCfe, curMLUTName);
                    hashtable.Add(mlutData.MonitorLutID, mlutData.MonitorLutName);
                    break;
                // Any other status returns the empty table.
                default:
                    break;
            }
            return hashtable;
        }

       

        /// <summary>
        /// MLUTリストでMLUTがクリックされた際の処理を行う
        /// </summary>
        /// <param name="pCfe">Curvesのポインター</param>
        /// <param name="fileName">選择された名前</param>
        public static void MLUTListMLUTClick_Method(IntPtr pCfe, string fileName)
        {
            // A null or empty name throws before the handle check; a zero handle then skips the
            // click silently.
            if ((null == fileName) || (0 == fileName.Length))
            {
                throw new ArgumentNullException("MLListUserMLUTClick_Method : fileName");
            }

            if (System.IntPtr.Zero != pCfe)
            {
                CfeWrapper.MLListMLUTClick(pCfe, (fileName + "\0").ToCharArray());
            }
        }

        /// <summary>
        /// 新規のMLUTを作成する
        /// </summary>
        /// <param name="pCfe">Curvesのポインター</param>
        /// <param name="fileName">MLUT名</param>
        public static void NewMLUT_Method(IntPtr pCfe, string fileName)
        {
            // Any exception from NewMLUT is discarded, as are an invalid handle or name.
            try
            {
                if ((IntPtr.Zero != pCfe) && (!string.IsNullOrEmpty(fileName)))
                {
                    CfeWrapper.NewMLUT(pCfe, (fileName + "\0").ToCharArray());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 選択されたMLUTを削除
        /// </summary>
        /// <param name="pCfe">Curvesのポインター</param>
        /// <param name="fileName">MLUT名</param>
        public static void DeleteMLUT_Method(IntPtr pCfe, string fileName)
        {
            // Has no exception handling, so a failing DeleteMLUT reaches the caller.
            if ((IntPtr.Zero != pCfe) && (!string.IsNullOrEmpty(fileName)))
            {
                CfeWrapper.DeleteMLUT(pCfe, (fileName + "\0").ToCharArray());
            }
        }

        /// <summary>
        /// 現状のMLUTからMLUT名称を取得する。
        /// </summary>
        /// <param name="pCfe">pCfeのポインタ</param>
        /// <returns>MLUT名</returns>
        public static string GetCurrentMLUTName_Method(IntPtr pCfe)
        {
            // Stays string.Empty when the handle is zero.
            string retValue = string.Empty;
            if (System.IntPtr.Zero != pCfe)
            {
                MonitorLutNameStruct structValue = new MonitorLutNameStruct();
                IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(structValue));
                Marshal.StructureToPtr(structValue, ptr, false);
                // GetCurrentMLUTName fills the block; the name is copied by pointer and length
                // before DeleteCurrentMLUTName releases the CFE side and FreeHGlobal frees the
                // block.
                CfeWrapper.GetCurrentMLUTName(pCfe, ptr);
                structValue = (MonitorLutNameStruct)Marshal.PtrToStructure(ptr, typeof(MonitorLutNameStruct));
                retValue = Marshal.PtrToStringUni(structValue.monitorLutName, structValue.monitorLutNameLength);
                CfeWrapper.DeleteCurrentMLUTName(pCfe, ptr);
                Marshal.FreeHGlobal(ptr);
            }

            return retValue;
        }

        #endregion
    }
}
