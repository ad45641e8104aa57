namespace WizardSetEditor.Code.ModelViewController.Model.Interfaces
{
	public class BiasTInterfaces
	{
		public enum Bnc1Mode
		{
			BNC1MODE_EXT_TRIG,                      // External trigger 
			BNC1MODE_EXT_REF,	 			        // External reference
			BNC1MODE_BIAS_TG,				        // Bias with Trigger active
			BNC1MODE_INTERNAL_BIAS			        // Internal bias

		}
		/// <summary>
		/// Values are explicit and 1 is skipped, so casting the integer 1 gives an undefined
		/// member.
		/// </summary>
		public enum Bnc2Mode
		{
			BNC2MODE_IF3 = 0,                       // IF3 out
			BNC2MODE_BIAS_RF = 2,                   // Bias with RF
			BNC2MODE_INTERNAL_BIAS = 3              // Internal bias

		}
		public enum BiasTMode
		{
			BIAS_T_MODE_OFF,
			BIAS_T_MODE_PORT_1,
			BIAS_T_MODE_PORT_2,
			/// <summary>
			/// Marks the end of the range rather than a real mode.
			/// </summary>
			BIAS_T_MODE_MAX
		}

		public static Bnc1Mode defaultBnc1Mode = Bnc1Mode.BNC1MODE_EXT_TRIG;
		public static Bnc2Mode defaultBnc2Mode = Bnc2Mode.BNC2MODE_IF3;
		public static BiasTMode defaultBiasTMode = BiasTMode.BIAS_T_MODE_OFF;

        /// <summary>
        /// A bias level is expected to lie between min and max, 12.0 V to 32.0 V; the default sits
        /// at the minimum.
        /// </summary>
        public static double minBiasTLevel = 12.0; // V
        public static double maxBiasTLevel = 32.0; // V
        public static double defaultBiasTLevel = 12.0; // V
	}
}
