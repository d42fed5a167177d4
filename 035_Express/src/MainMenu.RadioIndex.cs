/*
 * Translates a combo-box choice on one of four tabs into the matching radio-button index enum and
 * records it in shared state on Module1. GetRadioIndex selects a branch by tab, then writes the
 * mapped value into that tab's own field (CHANNEL_RADIO, INLET_RADIO, HYD_RADIO or WEIR_RADIO),
 * which other code can read later. It returns that same field. So a call both updates global state
 * and reports the result.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;


namespace Express
{
	public partial class MainMenu : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// TABID picks which of the four tab mappings applies. RadioID must be a value of that
		/// tab's COMBOBOX enum. Only the field belonging to the matched tab is written. The other
		/// three keep their values.
		/// </summary>
		public short GetRadioIndex(short TABID, short RadioID)
		{
			short functionReturnValue = default(short);
			// Remains the result when TABID matches none of the four tabs, and in that case no
			// Module1 field is changed.
			functionReturnValue = 0;
			switch (TABID)
			{
				case (short) (Module1.ACTIVE_TAB.TAB_CHANNEL):
					// If RadioID matches no case here, CHANNEL_RADIO is not reassigned. The method
					// then returns whatever channel index was stored by an earlier call.
					switch (RadioID)
					{
						case (short) (Module1.CHANNEL_COMBOBOX.BEND):
							Module1.CHANNEL_RADIO = (short) (Module1.CHANNEL_RADIO_INDEXS.BEND_INDEX);
							break;
						case (short) (Module1.CHANNEL_COMBOBOX.BOX):
							Module1.CHANNEL_RADIO = (short) (Module1.CHANNEL_RADIO_INDEXS.BOX_INDEX);
							break;
						case (short) (Module1.CHANNEL_COMBOBOX.CIRCULAR):
							Module1.CHANNEL_RADIO = (short) (Module1.CHANNEL_RADIO_INDEXS.CIRCULAR_INDEX);
							break;
						case (short) (Module1.CHANNEL_COMBOBOX.ROUND):
							Module1.CHANNEL_RADIO = (short) (Module1.CHANNEL_RADIO_INDEXS.ROUND_INDEX);
							break;
						case (short) (Module1.CHANNEL_COMBOBOX.TRIANGULAR):
							Module1.CHANNEL_RADIO = (short) (Module1.CHANNEL_RADIO_INDEXS.TRIANGULAR_INDEX);
							break;
						case (short) (Module1.CHANNEL_COMBOBOX.TRAPEZOIDAL):
							Module1.CHANNEL_RADIO = (short) (Module1.CHANNEL_RADIO_INDEXS.TRAPEZOIDAL_INDEX);
							break;
					} //CHANNEL_RADIO
					// The result is read back from the shared field rather than from the case just
					// taken. Conversion.Int leaves a whole-number short unchanged.
					functionReturnValue = (short) (Conversion.Int(Module1.CHANNEL_RADIO));
					break;
				case (short) (Module1.ACTIVE_TAB.TAB_INLET):
					// Same pattern as the channel tab: an unknown RadioID keeps the previous
					// INLET_RADIO value.
					switch (RadioID)
					{
						case (short) (Module1.INLET_COMBOBOX.CIRCULAR):
							Module1.INLET_RADIO = (short) (Module1.INLET_RADIO_INDEXS.INLET_CIRCULAR_INDEX);
							break;
						case (short) (Module1.INLET_COMBOBOX.FRAMED):
							Module1.INLET_RADIO = (short) (Module1.INLET_RADIO_INDEXS.INLET_FRAMED_INDEX);
							break;
						case (short) (Module1.INLET_COMBOBOX.LIP):
							Module1.INLET_RADIO = (short) (Module1.INLET_RADIO_INDEXS.INLET_LIP_INDEX);
							break;
						case (short) (Module1.INLET_COMBOBOX.RECTANGULAR):
							Module1.INLET_RADIO = (short) (Module1.INLET_RADIO_INDEXS.INLET_RECTANGULAR_INDEX);
							break;
						case (short) (Module1.INLET_COMBOBOX.ROUND):
							Module1.INLET_RADIO = (short) (Module1.INLET_RADIO_INDEXS.INLET_ROUND_INDEX);
							break;
						case (short) (Module1.INLET_COMBOBOX.TRIANGULAR):
							Module1.INLET_RADIO = (short) (Module1.INLET_RADIO_INDEXS.INLET_TRIANGULAR_INDEX);
							break;
					} //INLET_RADIO
					functionReturnValue = (short) (Conversion.Int(Module1.INLET_RADIO));
					break;
				case (short) (Module1.ACTIVE_TAB.TAB_HYDRAULICJUMP):
					// The hydraulic-jump tab maps only three expansion choices. Any other RadioID
					// leaves HYD_RADIO as it was.
					switch (RadioID)
					{
						case (short) (Module1.HYD_COMBOBOX.EXPANSION_SIDE):
							Module1.HYD_RADIO = (short) (Module1.HYD_RADIO_INDEXES.HYD_EXPANSION_SIDE);
							break;
						case (short) (Module1.HYD_COMBOBOX.EXPANSION_BOTTOM):
							Module1.HYD_RADIO = (short) (Module1.HYD_RADIO_INDEXES.HYD_EXPANSION_BOTTOM);
							break;
						case (short) (Module1.HYD_COMBOBOX.EXPANSION_BOTH):
							Module1.HYD_RADIO = (short) (Module1.HYD_RADIO_INDEXES.HYD_EXPANSION_BOTH);
							break;
					} //HYD_RADIO
					functionReturnValue = (short) (Conversion.Int(Module1.HYD_RADIO));
					break;
				case (short) (Module1.ACTIVE_TAB.TAB_WEIR):
					switch (RadioID)
					{
						case (short) (Module1.WEIR_COMBOBOX.BROADCRESTED):
							Module1.WEIR_RADIO = (short) (Module1.WEIR_RADIO_INDEXES.BROADCRESTED_INDEX);
							break;
						case (short) (Module1.WEIR_COMBOBOX.CIPOLLETTI):
							Module1.WEIR_RADIO = (short) (Module1.WEIR_RADIO_INDEXES.CIPOLLETTI_INDEX);
							break;
						case (short) (Module1.WEIR_COMBOBOX.COMPOUND):
							Module1.WEIR_RADIO = (short) (Module1.WEIR_RADIO_INDEXES.COMPOUND_INDEX);
							break;
						case (short) (Module1.WEIR_COMBOBOX.RECTANGULAR):
							Module1.WEIR_RADIO = (short) (Module1.WEIR_RADIO_INDEXES.RECTANGULAR_INDEX);
							break;
						case (short) (Module1.WEIR_COMBOBOX.TRAPEZOIDAL):
							Module1.WEIR_RADIO = (short) (Module1.WEIR_RADIO_INDEXES.TRAPEZOIDAL_INDEX);
							break;
						case (short) (Module1.WEIR_COMBOBOX.V):
							Module1.WEIR_RADIO = (short) (Module1.WEIR_RADIO_INDEXES.V_INDEX);
							break;
					} //WEIR_RADIO
					// As in the other branches, this returns the stored WEIR_RADIO, which may be a
					// stale value if RadioID was not matched.
					functionReturnValue = (short) (Conversion.Int(Module1.WEIR_RADIO));
					break;
			} //TAB_ID
			return functionReturnValue;
		}
	}
}
