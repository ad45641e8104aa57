namespace WizardSetEditor.Code.CoreCode
{
    class Constants
    {
        // These should match the device, so do what the device is doing and document it
        public const int PREPARE_NEW_MEASUREMENT_HEIGHT = 20;
        public const int MAX_MEASUREMENT_MESSAGE_HEIGHT = 30;
        public const int MAX_MEASUREMENT_TITLE_HEIGHT = 180;
        public const int BUTTONBAR_HEIGHT = 38;
        public const int MAX_PICTURE_HEIGHT = 212;
        public const int DEVICE_SCREEN_WIDTH = 640;
        public const int DEVICE_SCREEN_HEIGHT = 480;

        /// <summary>
        /// Upper bound in bytes for a saved measurement set; 1048576 is 1024 * 1024.
        /// </summary>
        public const int MAX_SIZE_WIZ_MEAS_SET = 1048576;
    }
}
