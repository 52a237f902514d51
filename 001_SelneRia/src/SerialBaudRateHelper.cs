/*
 * Translates between SerialBaudRateEnum values and baud rates, using the enum's numeric value as
 * an index into a fixed rate table whose slot 0 holds 0.
 */
namespace SelneRia {
    public static class SerialBaudRateHelper {
        private static int[] baudRates = new int[] { 0, 57600, 115200, 230400, 460800, 921600 };

        public static int[] ValidBaudRates {
            // Builds a new array on each call, without the 0 slot, so callers cannot alter the
            // lookup table.
            get { return new int[] { 57600, 115200, 230400, 460800, 921600 }; }
        }

        public static int GetBaudRate(SerialBaudRateEnum value) {
            int index = (int)value;
            if (index < 0 || index >= baudRates.Length) {
                return 0;
            }
            return baudRates[index];
        }

        /// <summary>
        /// Example: 230400 sits at index 3, so the result is value 3. Rates not in the table give
        /// Unknown.
        /// </summary>
        public static SerialBaudRateEnum GetValue(int baudRate) {
            for (int i = 0; i < baudRates.Length; i++) {
                if (baudRate == baudRates[i]) {
                    return (SerialBaudRateEnum)(byte)i;
                }
            }
            return SerialBaudRateEnum.Unknown;
        }
    }
}
