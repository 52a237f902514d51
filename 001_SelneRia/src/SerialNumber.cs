/*
 * Builds and reads 11-character serial numbers. Each is a 2-character base-36 factory id, a
 * 1-character base-36 year offset from 2010, a 2-digit decimal week, a 3-character base-36 unit
 * number and a 3-letter model code. A static table maps firmware ids to model codes; ToString uses
 * it forward and Parse searches it backward. Fixed-width fields come from Base36 output trimmed or
 * zero-padded to length.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Text;
using System.Linq;

namespace SelneRia {
    public class SerialNumber {
        private static readonly Dictionary<FirmwareId, string> dic;

        static SerialNumber() {
            dic = new Dictionary<FirmwareId, string>();
            dic.Add(FirmwareId.EssVehiclePro, "SVP");
            dic.Add(FirmwareId.EssVehicleOne, "SV1");
            dic.Add(FirmwareId.EssVehicleOneX, "SVC");
            dic.Add(FirmwareId.EssVehicleTT, "SVT");
            dic.Add(FirmwareId.EssVehicleMini, "SCA");
            dic.Add(FirmwareId.EssVehicleOneX2, "SA2");
            dic.Add(FirmwareId.EssVehicleRTR, "SA3");
            dic.Add(FirmwareId.EssVehicleGalrilor, "SAM");
            dic.Add(FirmwareId.EssAircraft, "SAR");
            dic.Add(FirmwareId.EssAircraft2017, "SAN");
            dic.Add(FirmwareId.EssVehicleRtrNoLink, "SAN");
            dic.Add(FirmwareId.EssVehicleRtrNoLink2, "CV1");
            dic.Add(FirmwareId.EssObtevel, "SA1");
            dic.Add(FirmwareId.Ess3in1, "SA4");
            dic.Add(FirmwareId.EssBoat, "SB1");
        }

        public FirmwareId ModelId { get; set; }

        public FactoryIds FactoryId { get; set; }

        public byte ProdocedYear { get; set; }

        public ushort ProdocedWeek { get; set; }

        public int Number { get; set; }

        /// <summary>
        /// The year is stored as an offset from 2010. The week follows the current culture's
        /// calendar week rule and first day of week, so one date can give different weeks on
        /// different machines.
        /// </summary>
        public SerialNumber(FirmwareId modelId, FactoryIds factoryId, DateTime dateProdoced, int number) {
            CultureInfo current = CultureInfo.CurrentCulture;
            ProdocedYear = (byte)(dateProdoced.Year - 2010);
            ProdocedWeek = (ushort)current.Calendar.GetWeekOfYear(dateProdoced, current.DateTimeFormat.CalendarWeekRule, current.DateTimeFormat.FirstDayOfWeek);
            ModelId = modelId;
            FactoryId = factoryId;
            Number = number;
        }

        public SerialNumber(FirmwareId modelId, FactoryIds factoryId, byte yearProdoced, ushort weekOfYear, int number) {
            CultureInfo current = CultureInfo.CurrentCulture;
            ProdocedYear = yearProdoced;
            ProdocedWeek = weekOfYear;
            ModelId = modelId;
            FactoryId = factoryId;
            Number = number;
        }

        /// <summary>
        /// Keeps the rightmost fixLength characters when the input is too long and left-pads with
        /// '0' when it is short. Null and Base36's empty result for zero both become all zeros.
        /// </summary>
        private static string ProcessBase64NumberString(string input, int fixLength) {
            if (input == null) {
                input = "";
            }
            if (input.Length == fixLength) {
                return input;
            }
            if (input.Length > fixLength) {
                return input.Substring(input.Length - fixLength);
            }
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < fixLength - input.Length; i++) {
                sb.Append("0");
            }
            sb.Append(input);
            return sb.ToString();
        }

        public override string ToString() {
            if (!dic.ContainsKey(ModelId)) {
                throw new ArgumentException("不受支持的产品型号。");
            }
            // Example: factory 10, year offset 7, week 5, number 100 and EssVehicleOneX give 0A +
            // 7 + 05 + 02S + SVC = 0A70502SSVC. Numbers of 46656 or more and year offsets over 35
            // lose their leading digits.
            return string.Format("{0}{1}{2:00}{3:000}{4:000}", new object[] {
                ProcessBase64NumberString(Base36.Encode((byte)FactoryId), 2),
                ProcessBase64NumberString(Base36.Encode(ProdocedYear), 1),
                ProdocedWeek,
                ProcessBase64NumberString(Base36.Encode(Number), 3),
                dic[ModelId]
            });
        }

        public static SerialNumber Parse(string snString) {
            if (snString == null) {
                throw new ArgumentNullException();
            }
            if (snString.Length != 11) {
                throw new ArgumentException("序列号字符串长度为11。");
            }
            // Base36.Decode uppercases, so the numeric fields read case-insensitively, while the
            // model code below is compared exactly.
            FactoryIds factoryId = (FactoryIds)(ushort)Base36.Decode(snString.Substring(0, 2));
            byte yearProdoced = (byte)Base36.Decode(snString.Substring(2, 1));
            // ushort.Parse throws FormatException when the week characters are not digits.
            ushort weekOfYear = ushort.Parse(snString.Substring(3, 2));
            // Three base-36 digits top out at 46655, which fits in a ushort.
            ushort number = (ushort)Base36.Decode(snString.Substring(5, 3));
            string s = snString.Substring(8, 3);
            FirmwareId modelId = FirmwareId.Unknown;
            // The first table entry whose code matches wins.
            foreach (KeyValuePair<FirmwareId, string> item in dic) {
                if (item.Value == s) {
                    modelId = item.Key;
                    break;
                }
            }
            if ((ushort)modelId == 0) {
                throw new ArgumentException("不受支持的产品型号。");
            }
            return new SerialNumber(modelId, factoryId, yearProdoced, weekOfYear, number);
        }
    }
}
