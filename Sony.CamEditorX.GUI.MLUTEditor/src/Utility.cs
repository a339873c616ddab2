/*
 * Converts grading values between the UI-side structure and the model-side collection, in both
 * directions, by copying the slope, lift, offset, power and saturation fields one at a time. The
 * two static methods share no state and can be called in any order. Values going from model to UI
 * are cast to float, so a round trip may not return exactly the starting numbers.
 */
using Sony.CamEditor.GUI.UIStudio;
namespace Sony.CamEditorX.GUI.MLUTEditor
{
	internal class Utility
	{
		/// <summary>
		/// Copies each UI value to the model field of the same name with no explicit cast.
		/// </summary>
		public static CDLPropertyDataCollection convertUIDateToModel(CDLTypeStruct tempStruct)
		{
			CDLPropertyDataCollection result = default(CDLPropertyDataCollection);
			result.SlopeR = tempStruct.SlopeR;
			result.SlopeG = tempStruct.SlopeG;
			result.SlopeB = tempStruct.SlopeB;
			result.SlopeM = tempStruct.SlopeM;
			result.LiftR = tempStruct.LiftR;
			result.LiftG = tempStruct.LiftG;
			result.LiftB = tempStruct.LiftB;
			result.LiftM = tempStruct.LiftM;
			result.OffsetR = tempStruct.OffsetR;
			result.OffsetG = tempStruct.OffsetG;
			result.OffsetB = tempStruct.OffsetB;
			result.OffsetM = tempStruct.OffsetM;
			result.PowerR = tempStruct.PowerR;
			// Blue is set before green here, but each field is matched by name, so the order has
			// no effect.
			result.PowerB = tempStruct.PowerB;
			result.PowerG = tempStruct.PowerG;
			result.PowerM = tempStruct.PowerM;
			result.Saturation = tempStruct.Saturation;
			return result;
		}

		/// <summary>
		/// Each value is cast to float, so if the model holds doubles, 0.1 arrives in the UI as
		/// 0.100000001490116.
		/// </summary>
		public static CDLTypeStruct convertModelDateToUI(CDLPropertyDataCollection tempStruct)
		{
			CDLTypeStruct result = default(CDLTypeStruct);
			result.SlopeR = (float)tempStruct.SlopeR;
			result.SlopeG = (float)tempStruct.SlopeG;
			result.SlopeB = (float)tempStruct.SlopeB;
			result.SlopeM = (float)tempStruct.SlopeM;
			result.LiftR = (float)tempStruct.LiftR;
			result.LiftG = (float)tempStruct.LiftG;
			result.LiftB = (float)tempStruct.LiftB;
			result.LiftM = (float)tempStruct.LiftM;
			result.OffsetR = (float)tempStruct.OffsetR;
			result.OffsetG = (float)tempStruct.OffsetG;
			result.OffsetB = (float)tempStruct.OffsetB;
			result.OffsetM = (float)tempStruct.OffsetM;
			result.PowerR = (float)tempStruct.PowerR;
			result.PowerG = (float)tempStruct.PowerG;
			result.PowerB = (float)tempStruct.PowerB;
			result.PowerM = (float)tempStruct.PowerM;
			result.Saturation = (float)tempStruct.Saturation;
			return result;
		}
	}
}
