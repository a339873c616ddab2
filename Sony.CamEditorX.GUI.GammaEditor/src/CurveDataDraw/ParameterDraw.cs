/*
 * Draws the handles and helper lines of a parametric gamma curve editor onto a Graphics surface,
 * and also draws the original reference curve. DrawAdjustPoints reads the editor curve data and
 * stores each adjust point's math coordinates by style type. It converts them to screen
 * coordinates through the CoordinateTransfer, then draws assistant lines and one bitmap per
 * handle, picking the image from the handle's selected and hover state. The bitmaps come from ten
 * ImageLists that the constructor loads from GammaDrawPanelX resources: one set of five for the
 * normal editor and one set for the zoom manager view, chosen by DrawInZoomManager.
 * DrawOriginalCurve optionally clips the original points, sorts them, and draws them as a
 * polyline. Both public draw methods store the latest transfer in m_CT, and DrawAdjustPoints
 * overwrites the stored handle positions on every call.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Resources;
using System.Windows.Forms;
using Sony.CamEditor.GUI.UIStudio;


namespace Sony.CamEditorX.GUI.GammaEditor.CurveDataDraw
{
	#region ParameterDraw 引数指定によるガンマカーブ描画クラス
	/// <summary>
	/// Renders the five parametric handles (black, D-range, 18% gray, initial gain and white limit)
	/// and the original curve; the image lists and handle positions live in the instance, and each
	/// draw call refreshes the positions.
	/// </summary>
	public sealed class ParameterDraw : CurveDraw, IDisposable
    {
        #region 定数宣言
		// アシスタントラインの幅(ピクセル単位)
		public static readonly int ASSISTANT_LINE_WIDTH = 1;
		// オリジナルカーブの幅(ピクセル単位)
		public static int ORIGINAL_CURVE_WIDTH = 2;
		// カーブの色
		public static System.Drawing.Color ORIGINAL_CURVE_COLOR = System.Drawing.Color.Black;
		// サンプリングのポイントの幅(ピクセル単位)
		public static int SAMPLING_POINT_WIDTH = 4;
		// サンプリングのポイントの色
		public static System.Drawing.Color SAMPLING_POINT_COLOR = System.Drawing.Color.OrangeRed;

		#endregion
        #region 変数宣言


        #region 描画用のImageList

        /// <summary>
        /// ImageLists for the normal editor view. Each list holds four images keyed normal, over,
        /// select and select over, which DrawPointBMP indexes 0 to 3.
        /// </summary>
        ImageList m_ParamGrayImgList;
        ImageList m_ParamWhiteLimitImgList;
        ImageList m_ParamBlackImgList;
        ImageList m_ParamDRangeImgList;
        ImageList m_ParamInitialGainImgList;

        /// <summary>
        /// Zoom manager counterparts of the lists above, used when DrawInZoomManager is true; the
        /// image size of the white limit list in this set also decides how large the handles are
        /// drawn.
        /// </summary>
        ImageList m_ParamGrayImgList_ZM;
        ImageList m_ParamWhiteLimitImgList_ZM;
        ImageList m_ParamBlackImgList_ZM;
        ImageList m_ParamDRangeImgList_ZM;
        ImageList m_ParamInitialGainImgList_ZM;

        #endregion

        /// <summary>
        /// Starting value for DrawPointBMP's local image width; that method always replaces the
        /// local with the ImageSize width of the white limit list in the active set.
        /// </summary>
        float m_ImgWidth = 19;

		// 調整点(Parametricタブのみで使用する)
		PointF m_DrangePoint = new PointF(0, 0);			// Dレンジハンドル
		/// <summary>
		/// Handle positions in math coordinates as read from AdjustPointAry. They start at the
		/// origin and persist between calls, so a handle type absent from the array keeps whatever
		/// value an earlier call stored.
		/// </summary>
		PointF m_BlackPoint = new PointF(0, 0);				// ブラックハンドル
		PointF m_WhiteLimitPoint = new PointF(0, 0);		// ホワイトハンドル
		PointF m_InitialGainPoint = new PointF(0, 0);		// イニシャルゲインハンドル
		PointF m_Gray18Point = new PointF(0, 0);			// 18%グレーハンドル

		/// <summary>
		/// Screen coordinate copies of the same handles, produced by
		/// TransferMathValueToScreenValue; the initial gain copy may later be replaced by a point
		/// projected onto the D-range x position.
		/// </summary>
		PointF m_DrangePointToDraw = new PointF(0, 0);			// Dレンジハンドル
		PointF m_BlackPointToDraw = new PointF(0, 0);			// ブラックハンドル
		PointF m_WhiteLimitPointToDraw = new PointF(0, 0);		// ホワイトハンドル
		PointF m_InitialGainPointToDraw = new PointF(0, 0);		// イニシャルゲインハンドル
		PointF m_Gray18PointToDraw = new PointF(0, 0);			// 18%グレーハンドル

		// 調整点
		Color m_Gray18PointInnerColor = Color.FromArgb(200, 200, 200);
		/// <summary>
		/// Inner and outer colour pairs for each handle type, in the form DrawGradientPoint takes
		/// as its innerColor and outerColor arguments.
		/// </summary>
		Color m_Gray18PointOuterColor = Color.FromArgb(0, 0, 0);

		Color m_DRangePointInnerColor = Color.FromArgb(255, 77, 77);
		Color m_DRangePointOuterColor = Color.FromArgb(255, 0, 0);

		Color m_BlackPointInnerColor = Color.Black;
		Color m_BlackPointOuterColor = Color.Gray;

		Color m_InitialGainPointInnerColor = Color.Tomato;
		Color m_InitialGainPointOuterColor = Color.Yellow;

		Color m_WhiteLimitPointInnerColor = Color.WhiteSmoke;
		Color m_WhiteLimitPointOuterColor = Color.LightGray;

		/// <summary>
		/// The CoordinateTransfer passed to the most recent DrawAdjustPoints or DrawOriginalCurve
		/// call.
		/// </summary>
		CoordinateTransfer m_CT;

		#endregion

		/// <summary>
		/// Creates the ten ImageLists and fills each one from a serialized ImageStream, then names
		/// its four images. The naming order here matches the state index that DrawPointBMP
		/// computes.
		/// </summary>
		public ParameterDraw()
		{
			// Resources are looked up on the GammaDrawPanelX type, so each ImageStream key used
			// below must exist in that class's resource set, and GetObject is called with the same
			// key as the field name.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GammaDrawPanelX));
			this.m_ParamGrayImgList = new System.Windows.Forms.ImageList();
			this.m_ParamWhiteLimitImgList = new System.Windows.Forms.ImageList();
			this.m_ParamBlackImgList = new System.Windows.Forms.ImageList();
			this.m_ParamDRangeImgList = new System.Windows.Forms.ImageList();
			this.m_ParamInitialGainImgList = new System.Windows.Forms.ImageList();

			this.m_ParamGrayImgList_ZM = new System.Windows.Forms.ImageList();
			this.m_ParamDRangeImgList_ZM = new System.Windows.Forms.ImageList();
			this.m_ParamWhiteLimitImgList_ZM = new System.Windows.Forms.ImageList();
			this.m_ParamBlackImgList_ZM = new System.Windows.Forms.ImageList();
			this.m_ParamInitialGainImgList_ZM = new System.Windows.Forms.ImageList();

			// 
			// m_ParamGrayImgList
			// 
			this.m_ParamGrayImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ParamGrayImgList.ImageStream")));
			this.m_ParamGrayImgList.TransparentColor = System.Drawing.Color.Transparent;
			// Key order is normal, hover, selected, and selected with hover; index 2 is therefore
			// the image used for a selected handle that the pointer is not over.
			this.m_ParamGrayImgList.Images.SetKeyName(0, "edit_mark 18%Gray normal.png");
			this.m_ParamGrayImgList.Images.SetKeyName(1, "edit_mark 18%Gray over.png");
			this.m_ParamGrayImgList.Images.SetKeyName(2, "edit_mark 18%Gray select.png");
			this.m_ParamGrayImgList.Images.SetKeyName(3, "edit_mark 18%Gray select over.png");

			// 
			// m_ParamWhiteLimitImgList
			// 
			this.m_ParamWhiteLimitImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ParamWhiteLimitImgList.ImageStream")));
			this.m_ParamWhiteLimitImgList.TransparentColor = System.Drawing.Color.Transparent;
			this.m_ParamWhiteLimitImgList.Images.SetKeyName(0, "edit_mark WhiteLimit normal.png");
			this.m_ParamWhiteLimitImgList.Images.SetKeyName(1, "edit_mark WhiteLimit over.png");
			this.m_ParamWhiteLimitImgList.Images.SetKeyName(2, "edit_mark WhiteLimit select.png");
			this.m_ParamWhiteLimitImgList.Images.SetKeyName(3, "edit_mark WhiteLimit select over.png");

			// 
			// m_ParamBlackImgList
			// 
			this.m_ParamBlackImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ParamBlackImgList.ImageStream")));
			this.m_ParamBlackImgList.TransparentColor = System.Drawing.Color.Transparent;
			this.m_ParamBlackImgList.Images.SetKeyName(0, "edit_mark Black normal.png");
			this.m_ParamBlackImgList.Images.SetKeyName(1, "edit_mark Black over.png");
			this.m_ParamBlackImgList.Images.SetKeyName(2, "edit_mark Black select.png");
			this.m_ParamBlackImgList.Images.SetKeyName(3, "edit_mark Black select over.png");

			// 
			// m_ParamDRangeImgList
			// 
			this.m_ParamDRangeImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ParamDRangeImgList.ImageStream")));
			this.m_ParamDRangeImgList.TransparentColor = System.Drawing.Color.Transparent;
			this.m_ParamDRangeImgList.Images.SetKeyName(0, "edit_mark D-range normal.png");
			this.m_ParamDRangeImgList.Images.SetKeyName(1, "edit_mark D-range over.png");
			this.m_ParamDRangeImgList.Images.SetKeyName(2, "edit_mark D-range select.png");
			this.m_ParamDRangeImgList.Images.SetKeyName(3, "edit_mark D-range select over.png");

			// 
			// m_ParamInitialGainImgList
			// 
			this.m_ParamInitialGainImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ParamInitialGainImgList.ImageStream")));
			this.m_ParamInitialGainImgList.TransparentColor = System.Drawing.Color.Transparent;
			this.m_ParamInitialGainImgList.Images.SetKeyName(0, "edit_mark IntialGain normal.png");
			this.m_ParamInitialGainImgList.Images.SetKeyName(1, "edit_mark IntialGain over.png");
			this.m_ParamInitialGainImgList.Images.SetKeyName(2, "edit_mark IntialGain select.png");
			this.m_ParamInitialGainImgList.Images.SetKeyName(3, "edit_mark IntialGain select over.png");

			// 
			// m_ParamGrayImgList_ZM
			// 
			this.m_ParamGrayImgList_ZM.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ParamGrayImgList_ZM.ImageStream")));
			this.m_ParamGrayImgList_ZM.TransparentColor = System.Drawing.Color.Transparent;
			// The zoom manager lists use the same four-state order as the normal lists, so the one
			// drawStatusIndex serves both sets.
			this.m_ParamGrayImgList_ZM.Images.SetKeyName(0, "zoommanager_mark 18%Gray normal.png");
			this.m_ParamGrayImgList_ZM.Images.SetKeyName(1, "zoommanager_mark 18%Gray over.png");
			this.m_ParamGrayImgList_ZM.Images.SetKeyName(2, "zoommanager_mark 18%Gray select.png");
			this.m_ParamGrayImgList_ZM.Images.SetKeyName(3, "zoommanager_mark 18%Gray selectover.png");

			// 
			// m_ParamDRangeImgList_ZM
			// 
			this.m_ParamDRangeImgList_ZM.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ParamDRangeImgList_ZM.ImageStream")));
			this.m_ParamDRangeImgList_ZM.TransparentColor = System.Drawing.Color.Transparent;
			this.m_ParamDRangeImgList_ZM.Images.SetKeyName(0, "zoommanager_mark D-range normal.png");
			this.m_ParamDRangeImgList_ZM.Images.SetKeyName(1, "zoommanager_mark D-range over.png");
			this.m_ParamDRangeImgList_ZM.Images.SetKeyName(2, "zoommanager_mark D-range select.png");
			this.m_ParamDRangeImgList_ZM.Images.SetKeyName(3, "zoommanager_mark D-range selectover.png");

			// 
			// m_ParamWhiteLimitImgList_ZM
			// 
			this.m_ParamWhiteLimitImgList_ZM.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ParamWhiteLimitImgList_ZM.ImageStream")));
			this.m_ParamWhiteLimitImgList_ZM.TransparentColor = System.Drawing.Color.Transparent;
			this.m_ParamWhiteLimitImgList_ZM.Images.SetKeyName(0, "zoommanager_mark WhiteLimit normal.png");
			this.m_ParamWhiteLimitImgList_ZM.Images.SetKeyName(1, "zoommanager_mark WhiteLimit over.png");
			this.m_ParamWhiteLimitImgList_ZM.Images.SetKeyName(2, "zoommanager_mark WhiteLimit select.png");
			this.m_ParamWhiteLimitImgList_ZM.Images.SetKeyName(3, "zoommanager_mark WhiteLimit selectover.png");

			// 
			// m_ParamBlackImgList_ZM
			// 
			this.m_ParamBlackImgList_ZM.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ParamBlackImgList_ZM.ImageStream")));
			this.m_ParamBlackImgList_ZM.TransparentColor = System.Drawing.Color.Transparent;
			this.m_ParamBlackImgList_ZM.Images.SetKeyName(0, "zoommanager_mark Black normal.png");
			this.m_ParamBlackImgList_ZM.Images.SetKeyName(1, "zoommanager_mark Black over.png");
			this.m_ParamBlackImgList_ZM.Images.SetKeyName(2, "zoommanager_mark Black select.png");
			this.m_ParamBlackImgList_ZM.Images.SetKeyName(3, "zoommanager_mark Black selectover.png");

			// 
			// m_ParamInitialGainImgList_ZM
			// 
			this.m_ParamInitialGainImgList_ZM.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ParamInitialGainImgList_ZM.ImageStream")));
			this.m_ParamInitialGainImgList_ZM.TransparentColor = System.Drawing.Color.Transparent;
			this.m_ParamInitialGainImgList_ZM.Images.SetKeyName(0, "zoommanager_mark IntialGain normal.png");
			this.m_ParamInitialGainImgList_ZM.Images.SetKeyName(1, "zoommanager_mark IntialGain over.png");
			this.m_ParamInitialGainImgList_ZM.Images.SetKeyName(2, "zoommanager_mark IntialGain select.png");
			this.m_ParamInitialGainImgList_ZM.Images.SetKeyName(3, "zoommanager_mark IntialGain selectover.png");
		}

        #region Private Function

		/// <summary>
		/// 補助線を描きます。
		/// </summary>
		private void DrawAssistantLine(Graphics dc, PointF start, PointF end, Color color, CoordinateTransfer ct)
		{
			// --- 引数チェック ---
			if (dc == null)
			{
				throw new ArgumentNullException("DrawAssistantLine:dc");
			}
			// ct supplies the Type that GetZoomWidthScale turns into a pen-width multiplier. For
			// example, with ASSISTANT_LINE_WIDTH of 1 and a scale of 2, the line is drawn 2 pixels
			// wide. The pen is disposed right after the single DrawLine call.
			if (ct == null)
			{
				throw new ArgumentNullException("DrawAssistantLine:ct");
			}

			// --- 初期処理 ---
			float scale = GetZoomWidthScale(ct.Type);
			// --- 補助線の描画 ---
			using (Pen pen = new Pen(color, ASSISTANT_LINE_WIDTH * scale))
			{
				// 補助線を描きます
				dc.DrawLine(pen, start, end);
			}
		}

		/// <summary>
		/// BMP画像が描かれます。
		/// </summary>
		/// <param name="dc">描画Graphicsオブジェクト</param>
		/// <param name="pointType">調整点の種類</param>
		/// <param name="pointLoc">描画する位置</param>
		/// <param name="isSelectedPoint">選択されている</param>
		/// <param name="isNearPoint">ホバ状態</param>
		private void DrawPointBMP(Graphics dc, CvpAdjustPointStyleType pointType, PointF pointLoc, bool isSelectedPoint, bool isNearPoint)
		{
			// Combines the two flags into an ImageList index: neither flag gives 0, hover only
			// gives 1, selected only gives 2, and both give 3. For example, isSelectedPoint true
			// with isNearPoint false picks 2, the select image.
			int drawStatusIndex = 0;
			ImageList drawWhiteLimitImageList = null;
			ImageList drawGrayImageList = null;
			ImageList drawDRangeImageList = null;
			ImageList drawInitialGainImageList = null;
			ImageList drawBlackImageList = null;

			#region 状態を取得

			// 状態を取得
			if (!isSelectedPoint)
			{
				if (!isNearPoint)
				{
					drawStatusIndex = 0;	// 通常
				}
				else
				{
					drawStatusIndex = 1;	// ホバ
				}
			}
			else
			{
				if (!isNearPoint)
				{
					drawStatusIndex = 2;	// 選択
				}
				else
				{
					drawStatusIndex = 3;	// 選択＋ホバ
				}
			}

			#endregion

			// In either view the drawn size is taken from the white limit list's ImageSize and
			// used as both width and height for every handle type, so all five lists of a set are
			// drawn at that one square size.
			float imgWidth = m_ImgWidth;
			#region 使用イメージリストを取得

			if (this.DrawInZoomManager)
			{
				imgWidth = this.m_ParamWhiteLimitImgList_ZM.ImageSize.Width;

				drawWhiteLimitImageList = this.m_ParamWhiteLimitImgList_ZM;
				drawGrayImageList = this.m_ParamGrayImgList_ZM;
				drawDRangeImageList = this.m_ParamDRangeImgList_ZM;
				drawInitialGainImageList = this.m_ParamInitialGainImgList_ZM;
				drawBlackImageList = this.m_ParamBlackImgList_ZM;
			}
			else
			{
				imgWidth = this.m_ParamWhiteLimitImgList.ImageSize.Width;

				drawWhiteLimitImageList = this.m_ParamWhiteLimitImgList;
				drawGrayImageList = this.m_ParamGrayImgList;
				drawDRangeImageList = this.m_ParamDRangeImgList;
				drawInitialGainImageList = this.m_ParamInitialGainImgList;
				drawBlackImageList = this.m_ParamBlackImgList;
			}


			#endregion

			// Moves the location back by half the image width on both axes so the bitmap is
			// centred on the handle point; with a 19-pixel image, a handle at (100, 50) is drawn
			// from (90.5, 40.5).
			pointLoc = new PointF(pointLoc.X - imgWidth / 2, pointLoc.Y - imgWidth / 2);

			// 描画
			switch (pointType)
			{
				// Style types other than these five match no case, and nothing is drawn for them.
				case CvpAdjustPointStyleType.PARAMETER_BLACK:		// ブラック
					dc.DrawImage(drawBlackImageList.Images[drawStatusIndex], pointLoc.X, pointLoc.Y, imgWidth, imgWidth);
					break;
				case CvpAdjustPointStyleType.PARAMETER_DRANGE:		// D-Range
					// The D-range bitmap appears only in the zoom manager view; in the normal view
					// this case draws nothing, even though the caller still passes its position
					// and state.
					if (this.DrawInZoomManager)	// ZoomManagerの場合のみ表示
						dc.DrawImage(drawDRangeImageList.Images[drawStatusIndex], pointLoc.X, pointLoc.Y, imgWidth, imgWidth);
					break;
				case CvpAdjustPointStyleType.PARAMETER_GRAY18:		// グレー
					dc.DrawImage(drawGrayImageList.Images[drawStatusIndex], pointLoc.X, pointLoc.Y, imgWidth, imgWidth);
					break;
				case CvpAdjustPointStyleType.PARAMETER_INITIALGAIN:	// InitialGain
					dc.DrawImage(drawInitialGainImageList.Images[drawStatusIndex], pointLoc.X, pointLoc.Y, imgWidth, imgWidth);
					break;
				case CvpAdjustPointStyleType.PARAMETER_WHITELIMIT:	// ホワイトリミット
					dc.DrawImage(drawWhiteLimitImageList.Images[drawStatusIndex], pointLoc.X, pointLoc.Y, imgWidth, imgWidth);
					break;
			}
		}

		/// <summary>
		/// グラデーションのポイントが描かれます。
		/// </summary>
		private void DrawGradientPoint(Graphics dc, PointF point, Color innerColor, Color outerColor, bool isSelectedPoint, bool isNearPoint)
		{
			// Draws a diamond-shaped marker centred on point, using a gradient fill, a border and
			// an optional outer ring for hover; a null Graphics throws before any drawing.
			if (dc == null)
			{
				throw new ArgumentNullException("DrawGradientPoint:dc");
			}

			// Outside the zoom manager the scale stays 1; inside, every size is multiplied by
			// m_DrawWidthRatio. For example, a ratio of 2 gives an inner size of 10, an outer size
			// of 12, a hover ring of 16 and a border of 4.
			float zoomScale = 1;
			if (DrawInZoomManager == true)
			{
				zoomScale *= m_DrawWidthRatio;
			}

			float innerPointSize = 5f;
			float outerPointSize = 6f;
			float subLinePointSize = 8f;
			float borderWidth = 2f;
			float actualInnerPointSize = innerPointSize * zoomScale;
			float actualOuterPointSize = outerPointSize * zoomScale;
			float actualsubLinePointSize = subLinePointSize * zoomScale;
			float actualBorderWidth = borderWidth * zoomScale;
			float x = point.X;
			float y = point.Y;
			Color borderColor = Color.Gray;

			// 選択状態の場合の色設定
			if (isSelectedPoint == true)
			{
				// Selection replaces the caller's colours with a fixed snow-to-red gradient and a
				// black border, so the passed colours only show for unselected points.
				innerColor = Color.Snow;
				outerColor = Color.Red;
				borderColor = Color.Black;
			}

			// グラデーションブラシを作ります
			using (LinearGradientBrush lBrush = new LinearGradientBrush(new Point(0, 0), new PointF(actualInnerPointSize, actualInnerPointSize), innerColor, outerColor))
			{
				// ペンを作ります
				using (Pen borderLine = new Pen(borderColor, actualBorderWidth))
				{
					//================================================================
					// グラデーション図形を描画する
					//================================================================
					// coordinate transfrom
					dc.TranslateTransform(x, y);
					// draw center V shape
					PointF[] ptList1 = new PointF[3];
					// A right triangle with its corner at the origin; filling it four times with a
					// 90 degree rotation between fills covers a diamond whose half-diagonal is
					// actualInnerPointSize.
					ptList1[0] = new PointF(0, 0);
					ptList1[1] = new PointF(actualInnerPointSize, 0);
					ptList1[2] = new PointF(0, actualInnerPointSize);
					dc.FillPolygon(lBrush, ptList1);
					dc.RotateTransform(90f);
					dc.FillPolygon(lBrush, ptList1);
					dc.RotateTransform(90f);
					dc.FillPolygon(lBrush, ptList1);
					dc.RotateTransform(90f);
					dc.FillPolygon(lBrush, ptList1);
					// The four rotations add up to 360 degrees, which brings the orientation back
					// before the outline is drawn and before the final translation is undone.
					dc.RotateTransform(90f);
					// draw outer diamond
					PointF[] ptList2 = new PointF[4];
					// The outline diamond's half-diagonal is the outer size, 6 at scale 1, which
					// leaves one unit of margin around the filled diamond.
					ptList2[0] = new PointF(0, actualOuterPointSize);
					ptList2[1] = new PointF(-actualOuterPointSize, 0);
					ptList2[2] = new PointF(0, -actualOuterPointSize);
					ptList2[3] = new PointF(actualOuterPointSize, 0);
					dc.DrawPolygon(borderLine, ptList2);
					// draw nearPositionSubDamondLine
					if (isNearPoint == true)
					{
						// When hovered, a second diamond with a half-diagonal of 8 at scale 1 is
						// drawn in gray around the outline.
						PointF[] ptList3 = new PointF[4];
						ptList3[0] = new PointF(0, actualsubLinePointSize);
						ptList3[1] = new PointF(-actualsubLinePointSize, 0);
						ptList3[2] = new PointF(0, -actualsubLinePointSize);
						ptList3[3] = new PointF(actualsubLinePointSize, 0);
						dc.DrawPolygon(new Pen(Color.Gray, actualBorderWidth), ptList3);
					}
					// coordinate reset
					dc.TranslateTransform(-x, -y);
				}
			}
		}

        #endregion

        #region Param Public Function

        /// <summary>
		/// 調整点を描画します
		/// </summary>
		public override void DrawAdjustPoints(Graphics DC, CoordinateTransfer CT)
		{
			// Both the Graphics and the transfer are required; the transfer is also kept in m_CT
			// for later use.
			if (DC == null)
			{
				throw new ArgumentNullException("DrawControlPoints : DC");
			}
			if (CT == null)
			{
				throw new ArgumentNullException("DrawControlPoints : CT");
			}

			m_CT = CT;

			// When the editor has no curve data, nothing is drawn and the stored handle positions
			// are left unchanged.
			DrawingCurveData editorCurveData = this.GetEditorCurveData();
			if (editorCurveData != null)
			{
				// Antialiasing is set on the caller's Graphics and stays set after this method
				// returns.
				DC.SmoothingMode = SmoothingMode.AntiAlias;
				// パラメータケースなので
				// 内部調整点を実座標に変更する
				int iCount = editorCurveData.AdjustPointAry.Length;
				// Each adjust point is converted to float and stored under its style type. If two
				// entries share a style, the later one wins; styles outside the five handle types
				// are ignored.
				for (int i = 0; i < iCount; i++)
				{
					PointF ptf = new PointF(
						(float)editorCurveData.AdjustPointAry[i].x,
						(float)editorCurveData.AdjustPointAry[i].y);

					switch ((CvpAdjustPointStyleType)(editorCurveData.AdjustPointAry[i].adjustPointStyle))
					{
						case CvpAdjustPointStyleType.PARAMETER_BLACK:		// ブラック
							{
								m_BlackPoint = ptf;
								m_BlackPointToDraw = TransferMathValueToScreenValue(CT, ptf, false);
							}
							break;
						case CvpAdjustPointStyleType.PARAMETER_DRANGE:		// D-Range
							{
								m_DrangePoint = ptf;
								m_DrangePointToDraw = TransferMathValueToScreenValue(CT, ptf, false);
							}
							break;
						case CvpAdjustPointStyleType.PARAMETER_GRAY18:		// グレー
							{
								m_Gray18Point = ptf;
								m_Gray18PointToDraw = TransferMathValueToScreenValue(CT, ptf, false);
							}
							break;
						case CvpAdjustPointStyleType.PARAMETER_INITIALGAIN:	// InitialGain
							{
								m_InitialGainPoint = ptf;
								m_InitialGainPointToDraw = TransferMathValueToScreenValue(CT, ptf, false);
							}
							break;
						case CvpAdjustPointStyleType.PARAMETER_WHITELIMIT:	// ホワイトリミット
							{
								m_WhiteLimitPoint = ptf;
								m_WhiteLimitPointToDraw = TransferMathValueToScreenValue(CT, ptf, false);
							}
							break;
					}
				}
				// インタラクティブ
				if (m_InitialGainPoint.X > m_DrangePoint.X)
				{
					// Dレンジの位置を変更する
					// グラフが発散しているため、Dレンジにそってスロープの位置を変更する
					if (m_DrangePoint.X != m_BlackPoint.X)
					{
						// When the initial gain point lies right of the D-range point, its screen
						// position becomes the point at the D-range x on the line from the black
						// point through the initial gain point. For example, black (0,0), initial
						// gain (4,2) and D-range x of 2 give (2,1). The math value
						// m_InitialGainPoint is left unchanged. When the D-range x equals the
						// black x, the unprojected screen position is kept.
						PointF ptf = PointF.Empty;
						ptf.X = m_DrangePoint.X;
						ptf.Y = ((m_InitialGainPoint.Y - m_BlackPoint.Y) * (m_DrangePoint.X - m_BlackPoint.X) / (m_InitialGainPoint.X - m_BlackPoint.X)) + m_BlackPoint.Y;
						// initialGain
						m_InitialGainPointToDraw = TransferMathValueToScreenValue(CT, ptf, false);
					}
				}

				// The selected and hover style types from the curve data; each handle compares its
				// own type against them to pick one of the four images.
				CvpAdjustPointStyleType selectPoint = editorCurveData.SelectedPointType;
				CvpAdjustPointStyleType nearPoint = editorCurveData.NearPointType;

				// The parametric case draws a line from the math origin to the initial gain
				// handle, plus a horizontal line from the white limit handle to the D-range x at
				// the white limit's height. The black handle is drawn only in this branch.
				if (CT.CurveStatus == Status.ParametricCurve)
				{
					// DRange擬似補助線
					PointF screenZero = TransferMathValueToScreenValue(CT, PointF.Empty, false);
					DrawAssistantLine(DC,
						screenZero,
						this.m_InitialGainPointToDraw,
						System.Drawing.Color.Black, CT);

					// ホワイトリミット〜D-Range擬似補助線
					DrawAssistantLine(DC,
						m_WhiteLimitPointToDraw,
						new PointF(m_DrangePointToDraw.X, m_WhiteLimitPointToDraw.Y),
						System.Drawing.Color.Black, CT);
					// Black
					DrawPointBMP(DC, CvpAdjustPointStyleType.PARAMETER_BLACK,
						m_BlackPointToDraw, GetPointsSelectedStatus(CvpAdjustPointStyleType.PARAMETER_BLACK, selectPoint), GetPointsNearStatus(CvpAdjustPointStyleType.PARAMETER_BLACK, nearPoint));
				}
				else
				{
					// ユーザカーブ
					//------------------------------
					// カーブ描画
					PointF[] POINT = new PointF[1000];
					// The other case draws 1000 evenly spaced points on the straight line ending
					// at the initial gain point. If the initial gain x is nonzero, the line starts
					// at LOGSCALE_MIN_LIMIT_X on the ray from the origin through that point; for
					// example, initial gain (4,2) gives a start y of half that limit. Otherwise
					// the line starts at the origin.
					PointF userCurveStartOffsetPoint = PointF.Empty;
					if (0.0f != m_InitialGainPoint.X)
					{
						userCurveStartOffsetPoint = new PointF(CurveDraw.LOGSCALE_MIN_LIMIT_X, CurveDraw.LOGSCALE_MIN_LIMIT_X * m_InitialGainPoint.Y / m_InitialGainPoint.X);
					}
					// Dividing by 999 makes index 999 land exactly on the initial gain point; this
					// uses the unprojected math value, not the screen point that may have been
					// moved onto the D-range line.
					float stepX = (m_InitialGainPoint.X - userCurveStartOffsetPoint.X) / (1000 - 1);
					float stepY = (m_InitialGainPoint.Y - userCurveStartOffsetPoint.Y) / (1000 - 1);

					for (int i = 0; i <= 1000 - 1; i++)
					{
						POINT[i].X = (stepX * i) + userCurveStartOffsetPoint.X;
						POINT[i].Y = (stepY * i) + userCurveStartOffsetPoint.Y;
					}

					PointF[] pt = TransferMathValueToScreenValue(CT, POINT);//-POINTSDataの現在表示用変換

					// Draw Point Array
					this.DrawPointArray(DC, CT, pt, System.Drawing.Color.Black, 1);
					//-------------------------------------------------------------------------
					// ホワイトリミット〜End擬似補助線
					PointF screenEnd = TransferMathValueToScreenValue(CT, EndPoint, false);
					// The helper line runs from the white limit handle to the x of the base class
					// EndPoint, at the white limit's height.
					DrawAssistantLine(DC,
						m_WhiteLimitPointToDraw,
						new PointF(screenEnd.X, m_WhiteLimitPointToDraw.Y),
						System.Drawing.Color.Black, CT);
				}
				// ----
				// D-Range
				DrawPointBMP(DC, CvpAdjustPointStyleType.PARAMETER_DRANGE,
					m_DrangePointToDraw, GetPointsSelectedStatus(CvpAdjustPointStyleType.PARAMETER_DRANGE, selectPoint), GetPointsNearStatus(CvpAdjustPointStyleType.PARAMETER_DRANGE, nearPoint));

				// グレー
				DrawPointBMP(DC, CvpAdjustPointStyleType.PARAMETER_GRAY18,
					m_Gray18PointToDraw, GetPointsSelectedStatus(CvpAdjustPointStyleType.PARAMETER_GRAY18, selectPoint), GetPointsNearStatus(CvpAdjustPointStyleType.PARAMETER_GRAY18, nearPoint));

				// スロープ
				if (m_InitialGainPoint.X <= m_DrangePoint.X)
				{
					// The initial gain bitmap is drawn only when its x does not exceed the D-range
					// x, which is exactly when no projection replaced its screen position. Handles
					// are painted in the order D-range, gray, initial gain, white limit, so later
					// ones cover earlier ones where they overlap.
					DrawPointBMP(DC, CvpAdjustPointStyleType.PARAMETER_INITIALGAIN,
						m_InitialGainPointToDraw, GetPointsSelectedStatus(CvpAdjustPointStyleType.PARAMETER_INITIALGAIN, selectPoint), GetPointsNearStatus(CvpAdjustPointStyleType.PARAMETER_INITIALGAIN, nearPoint));
				}

				// ホワイト
				DrawPointBMP(DC, CvpAdjustPointStyleType.PARAMETER_WHITELIMIT,
					m_WhiteLimitPointToDraw, GetPointsSelectedStatus(CvpAdjustPointStyleType.PARAMETER_WHITELIMIT, selectPoint), GetPointsNearStatus(CvpAdjustPointStyleType.PARAMETER_WHITELIMIT, nearPoint));
			}
		}

		/// <summary>
		/// オリジナルカーブを描画します
		/// </summary>
		public override void DrawOriginalCurve(Graphics DC, CoordinateTransfer CT)
		{
			// Both arguments are required; the transfer is also stored in m_CT.
			if (DC == null)
			{
				throw new ArgumentNullException("DrawOriginalPoint : DC");
			}
			if (CT == null)
			{
				throw new ArgumentNullException("DrawOriginalPoint : CT");
			}

			m_CT = CT;

			// When the curve data is missing, or its OriginalPoints array is null or empty,
			// nothing is drawn.
			DrawingCurveData editorCurveData = this.GetEditorCurveData();
			if (editorCurveData != null)
			{
				DC.SmoothingMode = SmoothingMode.AntiAlias;

				// オリジナルカーブを描画する
				if ((editorCurveData.OriginalPoints != null) && ((editorCurveData.OriginalPoints).Length != 0))
				{
					// コレクションクラス化
					ArrayList points = new ArrayList(editorCurveData.OriginalPoints);
					// BlackClip ON のときは、0sig以下をクリップする
					if (!editorCurveData.BlackClipOff)
					{
						// With black clip on, points with a negative x are removed. The index
						// steps back after each RemoveAt so the element shifted into that slot is
						// checked too; for example, x values [-2, -1, 3] leave only [3].
						for (int i = 0; i < points.Count; i++)
						{
							PointF ptf = (PointF)points[i];
							if (ptf.X < 0)
							{
								points.RemoveAt(i);
								i--;
							}
						}
					}
					// Xの昇順にソートする(BlackClip　OFFの対応)
					points.Sort(new AscendingComparer());
					// The list is sorted with AscendingComparer before being copied into an array
					// of its remaining count and converted to screen coordinates, so
					// DrawPointArray receives the points in that sorted order.
					int count = points.Count;
					PointF[] POINTS = new PointF[count];
					points.CopyTo(POINTS);
					PointF[] pt = TransferMathValueToScreenValue(CT, POINTS);//現在表示用変換

					// Width and colour come from public static fields that are not readonly, so a
					// change to them affects every instance's next original curve draw.
					int width = ORIGINAL_CURVE_WIDTH;
					Color color = ORIGINAL_CURVE_COLOR;
					this.DrawPointArray(DC, CT, pt, color, width);
				}
			}
		}

		/// <summary>
		/// サンプリング点を描画します
		/// </summary>
		public override void DrawSamplingPoint(Graphics DC, CoordinateTransfer CT)
		{
			// no use
		}

		#endregion

		#region Private Function

		/// <summary>
		/// Returns true only when the handle's type equals the hover type reported by the curve
		/// data.
		/// </summary>
		private bool GetPointsNearStatus(CvpAdjustPointStyleType pointType, CvpAdjustPointStyleType nearPointType)
		{
			bool retval = false;
			if (pointType == nearPointType)
			{
				retval = true;
			}
			return retval;
		}

		/// <summary>
		/// Returns true only when the handle's type equals the selected type reported by the curve
		/// data.
		/// </summary>
		private bool GetPointsSelectedStatus(CvpAdjustPointStyleType pointType, CvpAdjustPointStyleType selectedPointType)
		{
			bool retval = false;
			if (pointType == selectedPointType)
			{
				retval = true;
			}
			return retval;
		}

		#endregion

		/// <summary>
		/// For this class, the base class hook for the fixed knee-off line draws nothing.
		/// </summary>
		public override void DrawingFixKneeOffLine(Graphics dc, CoordinateTransfer ct)
		{
		}

        #region IDisposable メンバ

        /// <summary>
        /// Calls GC.SuppressFinalize and does nothing else.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        #endregion
    }
	#endregion
	#region UserGammaDraw ユーザガンマカーブ描画クラス
	/// <summary>
	/// Derives from CurveDraw with an empty constructor and adds no members, so all of its
	/// behaviour comes from CurveDraw.
	/// </summary>
	public class UserGammaDraw : CurveDraw
	{
		public UserGammaDraw()
		{

		}
	}
	#endregion
}
