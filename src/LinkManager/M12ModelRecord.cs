using System;
using System.Collections;
using System.Collections.Generic;

namespace LinkManager
{
    /// <summary>
    /// Register of numbered parameters. Each ModelParam gets its number as the first argument.
    /// ResetFunctionRegister puts every one into list, in ascending number order, and into
    /// dictionary, keyed by that number. Numbers run from 1 to 266 with none skipped, so each reset
    /// leaves 266 entries.
    /// </summary>
    public class M12ModelRecord : BaseModel
    {
        /// <summary>
        /// 機型
        /// </summary>
        public const int MODEL_NO = 196;

        /// <summary>
        /// 機種名稱
        /// </summary>
        public const int MODEL_NAME = 195;

        /// <summary>
        /// Login用，版本號
        /// </summary>
        public byte ver_a = 0, ver_b = 0;

        /// <summary>
        /// Declared without a value and null until the constructor builds them from a
        /// two-dimensional array. This must happen before the register is filled.
        /// </summary>
        private ModelParam<byte> f_0047;
        private ModelParam<byte> f_0048;
        private ModelParam<byte> f_0049;
        private ModelParam<byte> f_0050;
        private ModelParam<byte> f_0051;
        /// <summary>
        /// Address 115 follows the same pattern as 47 to 51, but with 17 columns per row instead of
        /// 9.
        /// </summary>
        private ModelParam<byte> f_0115;
        /// <summary>
        /// Holds the model name. It is built in the constructor from a plain 17-byte array and
        /// keyed by MODEL_NAME.
        /// </summary>
        private ModelParam<byte> f_0195;

        /// <summary>
        ///功能碼，所有功能碼放這裡
        /// </summary>
        public ArrayList list = new ArrayList();

        /// <summary>
        /// 功能碼+名稱
        /// </summary>
        public Dictionary<int, BaseParam> dictionary = new Dictionary<int, BaseParam>();

        /// <summary>
        /// Field initializers run before the constructor body, so these already exist when
        /// ResetFunctionRegister is called. The arguments are number, value type, byte size and
        /// starting value. Addresses 1 to 13 are single bytes: size 1, starting at 0.
        /// </summary>
        private ModelParam<byte> f_0001 = new ModelParam<byte>(1, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0002 = new ModelParam<byte>(2, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0003 = new ModelParam<byte>(3, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0004 = new ModelParam<byte>(4, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0005 = new ModelParam<byte>(5, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0006 = new ModelParam<byte>(6, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0007 = new ModelParam<byte>(7, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0008 = new ModelParam<byte>(8, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0009 = new ModelParam<byte>(9, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0010 = new ModelParam<byte>(10, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0011 = new ModelParam<byte>(11, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0012 = new ModelParam<byte>(12, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0013 = new ModelParam<byte>(13, ParamType.BYTE, 1, 0);
        /// <summary>
        /// Every entry pairs its generic type with the matching ParamType: short with SHORT, sbyte
        /// with SBYTE, and so on. A single short has size 2, twice that of a byte.
        /// </summary>
        private ModelParam<short> f_0014 = new ModelParam<short>(14, ParamType.SHORT, 2, 0);
        private ModelParam<short> f_0015 = new ModelParam<short>(15, ParamType.SHORT, 2, 0);
        private ModelParam<short> f_0016 = new ModelParam<short>(16, ParamType.SHORT, 2, 0);
        private ModelParam<short> f_0017 = new ModelParam<short>(17, ParamType.SHORT, 2, 0);
        private ModelParam<short> f_0018 = new ModelParam<short>(18, ParamType.SHORT, 2, 0);
        private ModelParam<short> f_0019 = new ModelParam<short>(19, ParamType.SHORT, 2, 0);
        private ModelParam<short> f_0020 = new ModelParam<short>(20, ParamType.SHORT, 2, 0);
        private ModelParam<short> f_0021 = new ModelParam<short>(21, ParamType.SHORT, 2, 0);
        /// <summary>
        /// From address 22 the starting value is an array. For byte-wide types the size equals the
        /// array length: five elements, size 5.
        /// </summary>
        private ModelParam<byte> f_0022 = new ModelParam<byte>(22, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0023 = new ModelParam<byte>(23, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0024 = new ModelParam<byte>(24, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0025 = new ModelParam<byte>(25, ParamType.BYTE, 5, new byte[5]);
        /// <summary>
        /// The type of each five-element entry comes only from its own line. Signed and unsigned
        /// entries are mixed from here to address 114.
        /// </summary>
        private ModelParam<sbyte> f_0026 = new ModelParam<sbyte>(26, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<sbyte> f_0027 = new ModelParam<sbyte>(27, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<sbyte> f_0028 = new ModelParam<sbyte>(28, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<sbyte> f_0029 = new ModelParam<sbyte>(29, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<sbyte> f_0030 = new ModelParam<sbyte>(30, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<sbyte> f_0031 = new ModelParam<sbyte>(31, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<sbyte> f_0032 = new ModelParam<sbyte>(32, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<sbyte> f_0033 = new ModelParam<sbyte>(33, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<sbyte> f_0034 = new ModelParam<sbyte>(34, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<sbyte> f_0035 = new ModelParam<sbyte>(35, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<sbyte> f_0036 = new ModelParam<sbyte>(36, ParamType.SBYTE, 5, new sbyte[5]);
        /// <summary>
        /// From 37 to 46 the type alternates byte and sbyte one address at a time.
        /// </summary>
        private ModelParam<byte> f_0037 = new ModelParam<byte>(37, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<sbyte> f_0038 = new ModelParam<sbyte>(38, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<byte> f_0039 = new ModelParam<byte>(39, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<sbyte> f_0040 = new ModelParam<sbyte>(40, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<byte> f_0041 = new ModelParam<byte>(41, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<sbyte> f_0042 = new ModelParam<sbyte>(42, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<byte> f_0043 = new ModelParam<byte>(43, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<sbyte> f_0044 = new ModelParam<sbyte>(44, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<byte> f_0045 = new ModelParam<byte>(45, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<sbyte> f_0046 = new ModelParam<sbyte>(46, ParamType.SBYTE, 5, new sbyte[5]);
        /// <summary>
        /// Address 52 follows 46 directly here, because 47 to 51 are assigned in the constructor.
        /// From 52 to 69 signed and unsigned alternate in pairs.
        /// </summary>
        private ModelParam<sbyte> f_0052 = new ModelParam<sbyte>(52, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<sbyte> f_0053 = new ModelParam<sbyte>(53, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<byte> f_0054 = new ModelParam<byte>(54, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0055 = new ModelParam<byte>(55, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<sbyte> f_0056 = new ModelParam<sbyte>(56, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<sbyte> f_0057 = new ModelParam<sbyte>(57, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<byte> f_0058 = new ModelParam<byte>(58, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0059 = new ModelParam<byte>(59, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<sbyte> f_0060 = new ModelParam<sbyte>(60, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<sbyte> f_0061 = new ModelParam<sbyte>(61, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<byte> f_0062 = new ModelParam<byte>(62, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0063 = new ModelParam<byte>(63, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<sbyte> f_0064 = new ModelParam<sbyte>(64, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<sbyte> f_0065 = new ModelParam<sbyte>(65, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<byte> f_0066 = new ModelParam<byte>(66, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0067 = new ModelParam<byte>(67, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<sbyte> f_0068 = new ModelParam<sbyte>(68, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<sbyte> f_0069 = new ModelParam<sbyte>(69, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<byte> f_0070 = new ModelParam<byte>(70, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0071 = new ModelParam<byte>(71, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0072 = new ModelParam<byte>(72, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0073 = new ModelParam<byte>(73, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0074 = new ModelParam<byte>(74, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0075 = new ModelParam<byte>(75, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0076 = new ModelParam<byte>(76, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0077 = new ModelParam<byte>(77, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<sbyte> f_0078 = new ModelParam<sbyte>(78, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<byte> f_0079 = new ModelParam<byte>(79, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0080 = new ModelParam<byte>(80, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0081 = new ModelParam<byte>(81, ParamType.BYTE, 5, new byte[5]);
        /// <summary>
        /// For short arrays the size counts bytes: five shorts take 5 × 2 = 10, while the array
        /// still has 5 elements. The listing's dimension 5 counts elements.
        /// </summary>
        private ModelParam<short> f_0082 = new ModelParam<short>(82, ParamType.SHORT, 10, new short[5]);
        private ModelParam<byte> f_0083 = new ModelParam<byte>(83, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0084 = new ModelParam<byte>(84, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0085 = new ModelParam<byte>(85, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0086 = new ModelParam<byte>(86, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0087 = new ModelParam<byte>(87, ParamType.BYTE, 5, new byte[5]);
        /// <summary>
        /// Addresses 88 to 90 and 93 to 95 are also five-short arrays, 10 bytes each.
        /// </summary>
        private ModelParam<short> f_0088 = new ModelParam<short>(88, ParamType.SHORT, 10, new short[5]);
        private ModelParam<short> f_0089 = new ModelParam<short>(89, ParamType.SHORT, 10, new short[5]);
        private ModelParam<short> f_0090 = new ModelParam<short>(90, ParamType.SHORT, 10, new short[5]);
        private ModelParam<byte> f_0091 = new ModelParam<byte>(91, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0092 = new ModelParam<byte>(92, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<short> f_0093 = new ModelParam<short>(93, ParamType.SHORT, 10, new short[5]);
        private ModelParam<short> f_0094 = new ModelParam<short>(94, ParamType.SHORT, 10, new short[5]);
        private ModelParam<short> f_0095 = new ModelParam<short>(95, ParamType.SHORT, 10, new short[5]);
        private ModelParam<byte> f_0096 = new ModelParam<byte>(96, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0097 = new ModelParam<byte>(97, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0098 = new ModelParam<byte>(98, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0099 = new ModelParam<byte>(99, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0100 = new ModelParam<byte>(100, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0101 = new ModelParam<byte>(101, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0102 = new ModelParam<byte>(102, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0103 = new ModelParam<byte>(103, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<sbyte> f_0104 = new ModelParam<sbyte>(104, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<sbyte> f_0105 = new ModelParam<sbyte>(105, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<sbyte> f_0106 = new ModelParam<sbyte>(106, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<sbyte> f_0107 = new ModelParam<sbyte>(107, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<sbyte> f_0108 = new ModelParam<sbyte>(108, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<sbyte> f_0109 = new ModelParam<sbyte>(109, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<sbyte> f_0110 = new ModelParam<sbyte>(110, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<sbyte> f_0111 = new ModelParam<sbyte>(111, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<sbyte> f_0112 = new ModelParam<sbyte>(112, ParamType.SBYTE, 5, new sbyte[5]);
        private ModelParam<sbyte> f_0113 = new ModelParam<sbyte>(113, ParamType.SBYTE, 5, new sbyte[5]);
        /// <summary>
        /// The last five-element entry before the run of scalars. Address 115 is built in the
        /// constructor.
        /// </summary>
        private ModelParam<byte> f_0114 = new ModelParam<byte>(114, ParamType.BYTE, 5, new byte[5]);
        /// <summary>
        /// Single bytes starting at 0 again, from address 116 to 128.
        /// </summary>
        private ModelParam<byte> f_0116 = new ModelParam<byte>(116, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0117 = new ModelParam<byte>(117, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0118 = new ModelParam<byte>(118, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0119 = new ModelParam<byte>(119, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0120 = new ModelParam<byte>(120, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0121 = new ModelParam<byte>(121, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0122 = new ModelParam<byte>(122, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0123 = new ModelParam<byte>(123, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0124 = new ModelParam<byte>(124, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0125 = new ModelParam<byte>(125, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0126 = new ModelParam<byte>(126, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0127 = new ModelParam<byte>(127, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0128 = new ModelParam<byte>(128, ParamType.BYTE, 1, 0);
        /// <summary>
        /// Addresses 129 to 131 interrupt the scalar run with five-byte arrays.
        /// </summary>
        private ModelParam<byte> f_0129 = new ModelParam<byte>(129, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0130 = new ModelParam<byte>(130, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0131 = new ModelParam<byte>(131, ParamType.BYTE, 5, new byte[5]);
        /// <summary>
        /// Single bytes again from 132 to 138.
        /// </summary>
        private ModelParam<byte> f_0132 = new ModelParam<byte>(132, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0133 = new ModelParam<byte>(133, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0134 = new ModelParam<byte>(134, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0135 = new ModelParam<byte>(135, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0136 = new ModelParam<byte>(136, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0137 = new ModelParam<byte>(137, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0138 = new ModelParam<byte>(138, ParamType.BYTE, 1, 0);
        /// <summary>
        /// Six signed bytes with size 6. Addresses 139 and 140 are the only six-element entries.
        /// </summary>
        private ModelParam<sbyte> f_0139 = new ModelParam<sbyte>(139, ParamType.SBYTE, 6, new sbyte[6]);
        private ModelParam<sbyte> f_0140 = new ModelParam<sbyte>(140, ParamType.SBYTE, 6, new sbyte[6]);
        /// <summary>
        /// Two bytes, and both the size and the array length are 2.
        /// </summary>
        private ModelParam<byte> f_0141 = new ModelParam<byte>(141, ParamType.BYTE, 2, new byte[2]);
        /// <summary>
        /// Single bytes from 142 to 158.
        /// </summary>
        private ModelParam<byte> f_0142 = new ModelParam<byte>(142, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0143 = new ModelParam<byte>(143, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0144 = new ModelParam<byte>(144, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0145 = new ModelParam<byte>(145, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0146 = new ModelParam<byte>(146, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0147 = new ModelParam<byte>(147, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0148 = new ModelParam<byte>(148, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0149 = new ModelParam<byte>(149, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0150 = new ModelParam<byte>(150, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0151 = new ModelParam<byte>(151, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0152 = new ModelParam<byte>(152, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0153 = new ModelParam<byte>(153, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0154 = new ModelParam<byte>(154, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0155 = new ModelParam<byte>(155, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0156 = new ModelParam<byte>(156, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0157 = new ModelParam<byte>(157, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0158 = new ModelParam<byte>(158, ParamType.BYTE, 1, 0);
        /// <summary>
        /// The only int entry: one value of 4 bytes, starting at 0.
        /// </summary>
        private ModelParam<int> f_0159 = new ModelParam<int>(159, ParamType.INT, 4, 0);
        /// <summary>
        /// Unsigned shorts of 2 bytes each, starting at 0. Address 172 is the only other ushort.
        /// </summary>
        private ModelParam<ushort> f_0160 = new ModelParam<ushort>(160, ParamType.USHORT, 2, 0);
        private ModelParam<ushort> f_0161 = new ModelParam<ushort>(161, ParamType.USHORT, 2, 0);
        /// <summary>
        /// Single bytes from 162 to 171.
        /// </summary>
        private ModelParam<byte> f_0162 = new ModelParam<byte>(162, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0163 = new ModelParam<byte>(163, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0164 = new ModelParam<byte>(164, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0165 = new ModelParam<byte>(165, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0166 = new ModelParam<byte>(166, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0167 = new ModelParam<byte>(167, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0168 = new ModelParam<byte>(168, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0169 = new ModelParam<byte>(169, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0170 = new ModelParam<byte>(170, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0171 = new ModelParam<byte>(171, ParamType.BYTE, 1, 0);
        private ModelParam<ushort> f_0172 = new ModelParam<ushort>(172, ParamType.USHORT, 2, 0);
        /// <summary>
        /// Single bytes from 173 to 184.
        /// </summary>
        private ModelParam<byte> f_0173 = new ModelParam<byte>(173, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0174 = new ModelParam<byte>(174, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0175 = new ModelParam<byte>(175, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0176 = new ModelParam<byte>(176, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0177 = new ModelParam<byte>(177, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0178 = new ModelParam<byte>(178, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0179 = new ModelParam<byte>(179, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0180 = new ModelParam<byte>(180, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0181 = new ModelParam<byte>(181, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0182 = new ModelParam<byte>(182, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0183 = new ModelParam<byte>(183, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0184 = new ModelParam<byte>(184, ParamType.BYTE, 1, 0);
        /// <summary>
        /// Addresses 185 to 189 are five-byte arrays.
        /// </summary>
        private ModelParam<byte> f_0185 = new ModelParam<byte>(185, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0186 = new ModelParam<byte>(186, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0187 = new ModelParam<byte>(187, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0188 = new ModelParam<byte>(188, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0189 = new ModelParam<byte>(189, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0190 = new ModelParam<byte>(190, ParamType.BYTE, 1, 0);
        /// <summary>
        /// Single signed bytes at 191 and 192. Every other scalar from 173 to 194 is unsigned.
        /// </summary>
        private ModelParam<sbyte> f_0191 = new ModelParam<sbyte>(191, ParamType.SBYTE, 1, 0);
        private ModelParam<sbyte> f_0192 = new ModelParam<sbyte>(192, ParamType.SBYTE, 1, 0);
        private ModelParam<byte> f_0193 = new ModelParam<byte>(193, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0194 = new ModelParam<byte>(194, ParamType.BYTE, 1, 0);
        /// <summary>
        /// Keyed through MODEL_NO, so changing that constant changes this entry's dictionary key.
        /// At 196 it sits between 195 and 197 in registration order.
        /// </summary>
        private ModelParam<byte> f_0196 = new ModelParam<byte>(MODEL_NO, ParamType.BYTE, 1, 0);
        /// <summary>
        /// Five shorts each, 10 bytes.
        /// </summary>
        private ModelParam<short> f_0197 = new ModelParam<short>(197, ParamType.SHORT, 10, new short[5]);
        private ModelParam<short> f_0198 = new ModelParam<short>(198, ParamType.SHORT, 10, new short[5]);
        private ModelParam<byte> f_0199 = new ModelParam<byte>(199, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0200 = new ModelParam<byte>(200, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0201 = new ModelParam<byte>(201, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0202 = new ModelParam<byte>(202, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0203 = new ModelParam<byte>(203, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0204 = new ModelParam<byte>(204, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0205 = new ModelParam<byte>(205, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0206 = new ModelParam<byte>(206, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0207 = new ModelParam<byte>(207, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0208 = new ModelParam<byte>(208, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0209 = new ModelParam<byte>(209, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0210 = new ModelParam<byte>(210, ParamType.BYTE, 5, new byte[5]);
        /// <summary>
        /// Addresses 211 to 213 and 216 to 218 are five-short arrays of 10 bytes.
        /// </summary>
        private ModelParam<short> f_0211 = new ModelParam<short>(211, ParamType.SHORT, 10, new short[5]);
        private ModelParam<short> f_0212 = new ModelParam<short>(212, ParamType.SHORT, 10, new short[5]);
        private ModelParam<short> f_0213 = new ModelParam<short>(213, ParamType.SHORT, 10, new short[5]);
        /// <summary>
        /// Addresses 214 and 215, like 219 and 220, are five-byte arrays.
        /// </summary>
        private ModelParam<byte> f_0214 = new ModelParam<byte>(214, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0215 = new ModelParam<byte>(215, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<short> f_0216 = new ModelParam<short>(216, ParamType.SHORT, 10, new short[5]);
        private ModelParam<short> f_0217 = new ModelParam<short>(217, ParamType.SHORT, 10, new short[5]);
        private ModelParam<short> f_0218 = new ModelParam<short>(218, ParamType.SHORT, 10, new short[5]);
        private ModelParam<byte> f_0219 = new ModelParam<byte>(219, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0220 = new ModelParam<byte>(220, ParamType.BYTE, 5, new byte[5]);
        /// <summary>
        /// Addresses 221 to 240 each take seven bytes.
        /// </summary>
        private ModelParam<byte> f_0221 = new ModelParam<byte>(221, ParamType.BYTE, 7, new byte[7]);
        private ModelParam<byte> f_0222 = new ModelParam<byte>(222, ParamType.BYTE, 7, new byte[7]);
        private ModelParam<byte> f_0223 = new ModelParam<byte>(223, ParamType.BYTE, 7, new byte[7]);
        private ModelParam<byte> f_0224 = new ModelParam<byte>(224, ParamType.BYTE, 7, new byte[7]);
        private ModelParam<byte> f_0225 = new ModelParam<byte>(225, ParamType.BYTE, 7, new byte[7]);
        private ModelParam<byte> f_0226 = new ModelParam<byte>(226, ParamType.BYTE, 7, new byte[7]);
        private ModelParam<byte> f_0227 = new ModelParam<byte>(227, ParamType.BYTE, 7, new byte[7]);
        private ModelParam<byte> f_0228 = new ModelParam<byte>(228, ParamType.BYTE, 7, new byte[7]);
        private ModelParam<byte> f_0229 = new ModelParam<byte>(229, ParamType.BYTE, 7, new byte[7]);
        private ModelParam<byte> f_0230 = new ModelParam<byte>(230, ParamType.BYTE, 7, new byte[7]);
        private ModelParam<byte> f_0231 = new ModelParam<byte>(231, ParamType.BYTE, 7, new byte[7]);
        private ModelParam<byte> f_0232 = new ModelParam<byte>(232, ParamType.BYTE, 7, new byte[7]);
        private ModelParam<byte> f_0233 = new ModelParam<byte>(233, ParamType.BYTE, 7, new byte[7]);
        private ModelParam<byte> f_0234 = new ModelParam<byte>(234, ParamType.BYTE, 7, new byte[7]);
        private ModelParam<byte> f_0235 = new ModelParam<byte>(235, ParamType.BYTE, 7, new byte[7]);
        private ModelParam<byte> f_0236 = new ModelParam<byte>(236, ParamType.BYTE, 7, new byte[7]);
        private ModelParam<byte> f_0237 = new ModelParam<byte>(237, ParamType.BYTE, 7, new byte[7]);
        private ModelParam<byte> f_0238 = new ModelParam<byte>(238, ParamType.BYTE, 7, new byte[7]);
        private ModelParam<byte> f_0239 = new ModelParam<byte>(239, ParamType.BYTE, 7, new byte[7]);
        private ModelParam<byte> f_0240 = new ModelParam<byte>(240, ParamType.BYTE, 7, new byte[7]);
        private ModelParam<byte> f_0241 = new ModelParam<byte>(241, ParamType.BYTE, 5, new byte[5]);
        /// <summary>
        /// Sizes from 241 to 246 run 5, 3, 1, 2, 1, 13. Addresses 247 to 252 repeat the same sizes
        /// and types.
        /// </summary>
        private ModelParam<byte> f_0242 = new ModelParam<byte>(242, ParamType.BYTE, 3, new byte[3]);
        private ModelParam<byte> f_0243 = new ModelParam<byte>(243, ParamType.BYTE, 1, 0);
        /// <summary>
        /// A single short, size 2. Address 250 matches it.
        /// </summary>
        private ModelParam<short> f_0244 = new ModelParam<short>(244, ParamType.SHORT, 2, 0);
        private ModelParam<byte> f_0245 = new ModelParam<byte>(245, ParamType.BYTE, 1, 0);
        /// <summary>
        /// Thirteen bytes. Address 252 has the same size.
        /// </summary>
        private ModelParam<byte> f_0246 = new ModelParam<byte>(246, ParamType.BYTE, 13, new byte[13]);
        private ModelParam<byte> f_0247 = new ModelParam<byte>(247, ParamType.BYTE, 5, new byte[5]);
        private ModelParam<byte> f_0248 = new ModelParam<byte>(248, ParamType.BYTE, 3, new byte[3]);
        private ModelParam<byte> f_0249 = new ModelParam<byte>(249, ParamType.BYTE, 1, 0);
        private ModelParam<short> f_0250 = new ModelParam<short>(250, ParamType.SHORT, 2, 0);
        private ModelParam<byte> f_0251 = new ModelParam<byte>(251, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0252 = new ModelParam<byte>(252, ParamType.BYTE, 13, new byte[13]);
        /// <summary>
        /// Single bytes from 253 to 255.
        /// </summary>
        private ModelParam<byte> f_0253 = new ModelParam<byte>(253, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0254 = new ModelParam<byte>(254, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0255 = new ModelParam<byte>(255, ParamType.BYTE, 1, 0);
        /// <summary>
        /// Addresses 256 to 261 are two-element arrays, with 257 and 258 signed.
        /// </summary>
        private ModelParam<byte> f_0256 = new ModelParam<byte>(256, ParamType.BYTE, 2, new byte[2]);
        private ModelParam<sbyte> f_0257 = new ModelParam<sbyte>(257, ParamType.SBYTE, 2, new sbyte[2]);
        private ModelParam<sbyte> f_0258 = new ModelParam<sbyte>(258, ParamType.SBYTE, 2, new sbyte[2]);
        private ModelParam<byte> f_0259 = new ModelParam<byte>(259, ParamType.BYTE, 2, new byte[2]);
        private ModelParam<byte> f_0260 = new ModelParam<byte>(260, ParamType.BYTE, 2, new byte[2]);
        private ModelParam<byte> f_0261 = new ModelParam<byte>(261, ParamType.BYTE, 2, new byte[2]);
        /// <summary>
        /// Single bytes from 262 to 266. Address 266 is the highest number registered.
        /// </summary>
        private ModelParam<byte> f_0262 = new ModelParam<byte>(262, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0263 = new ModelParam<byte>(263, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0264 = new ModelParam<byte>(264, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0265 = new ModelParam<byte>(265, ParamType.BYTE, 1, 0);
        private ModelParam<byte> f_0266 = new ModelParam<byte>(266, ParamType.BYTE, 1, 0);

        /// <summary>
        /// Order matters here. The seven fields left null by their declarations are assigned first,
        /// and only then is ResetFunctionRegister called. Registering earlier would pass null to
        /// AddFunction, where reading func.func_no throws NullReferenceException.
        /// </summary>
        public M12ModelRecord()
        {
            // Five rows of nine bytes. The size argument is the total, 5 × 9 = 45, and the last
            // argument is the row length, 9.
            byte[,] data_0047 = new byte[5, 9];

            // The same data_0047 array object is passed to every one of addresses 47 to 51.
            f_0047 = new ModelParam<byte>(47, ParamType.BYTE, 5 * 9, data_0047, 9);
            f_0048 = new ModelParam<byte>(48, ParamType.BYTE, 5 * 9, data_0047, 9);
            f_0049 = new ModelParam<byte>(49, ParamType.BYTE, 5 * 9, data_0047, 9);
            f_0050 = new ModelParam<byte>(50, ParamType.BYTE, 5 * 9, data_0047, 9);
            f_0051 = new ModelParam<byte>(51, ParamType.BYTE, 5 * 9, data_0047, 9);

            // Five rows of seventeen bytes: size 5 × 17 = 85, with a row length of 17.
            byte[,] data_0115 = new byte[5, 17];
            f_0115 = new ModelParam<byte>(115, ParamType.BYTE, 5 * 17, data_0115, 17);

            // Seventeen bytes, size 17. No row length is passed because the array is
            // one-dimensional.
            byte[] data_0195 = new byte[17];//MODEL NAME
            f_0195 = new ModelParam<byte>(MODEL_NAME, ParamType.BYTE, 17, data_0195);

            // Runs last, so every field is non-null when it is added.
            ResetFunctionRegister();
        }

        /// <summary>
        /// Adds the parameter to both collections. dictionary.Add throws ArgumentException on a
        /// number already present. Because list.Add runs first, the list then holds one entry more
        /// than the dictionary.
        /// </summary>
        void AddFunction(BaseParam func)
        {
            this.list.Add(func);
            this.dictionary.Add(func.func_no, func);
        }

        /// <summary>
        /// Both collections are cleared before adding, so calling this again rebuilds the register
        /// instead of throwing on duplicate numbers. The parameter objects are not recreated: the
        /// same field instances go back in with whatever values they hold.
        /// </summary>
        public void ResetFunctionRegister()
        {
            // Clearing both keeps list and dictionary the same length, 266 entries after each run.
            this.list.Clear();
            this.dictionary.Clear();

            // 1. Address 001,name:  PID Mode dimension:1   DEC:1
            this.AddFunction(f_0001);

            // 2. Address 002,name:  Probe Fail enable dimension:1   DEC:1
            this.AddFunction(f_0002);

            // 3. Address 003,name:  Probe Fail heating dimension:1   DEC:0
            this.AddFunction(f_0003);

            // 4. Address 004,name:  Power Limit dimension:1   DEC:1
            this.AddFunction(f_0004);

            // 5. Address 005,name:  Display mode dimension:1   DEC:2
            this.AddFunction(f_0005);

            // 6. Address 006,name:  OverHeat dimension:1   DEC:2
            this.AddFunction(f_0006);

            // 7. Address 007,name:  Sleep Temp dimension:1   DEC:0
            this.AddFunction(f_0007);

            // 8. Address 008,name:  Sleep Time enable dimension:1   DEC:1
            this.AddFunction(f_0008);

            // 9. Address 009,name:  Sleep Time dimension:1   DEC:0
            this.AddFunction(f_0009);

            // 10. Address 010,name:  Sleep Offset enable dimension:1   DEC:1
            this.AddFunction(f_0010);

            // 11. Address 011,name:  sleep time offset dimension:1   DEC:0
            this.AddFunction(f_0011);

            // 12. Address 012,name:  Power Fail enable dimension:1   DEC:1
            this.AddFunction(f_0012);

            // 13. Address 013,name:  Power Fail heating dimension:1   DEC:0
            this.AddFunction(f_0013);

            // 14. Address 014,name:  Language select dimension:1   DEC:0
            this.AddFunction(f_0014);

            // 15. Address 015,name:  setting mover duty dimension:1   DEC:0
            this.AddFunction(f_0015);

            // 16. Address 016,name:  Moving mover enable dimension:1   DEC:0
            this.AddFunction(f_0016);

            // 17. Address 017,name:  work(Y) mover enable dimension:1   DEC:1
            this.AddFunction(f_0017);

            // 18. Address 018,name:  fix(X) mover enable dimension:1   DEC:1
            this.AddFunction(f_0018);

            // 19. Address 019,name:  setting mover hold dimension:1   DEC:0
            this.AddFunction(f_0019);

            // 20. Address 020,name:  "Probe Fail enable dimension:1   DEC:1"
            this.AddFunction(f_0020);

            // 21. Address 021,name:  version Major dimension:1   DEC:1
            this.AddFunction(f_0021);

            // 22. Address 022,name:  JOG_MODE_En dimension:5   DEC:0
            this.AddFunction(f_0022);

            // 23. Address 023,name:  ACC_MODE_En dimension:5   DEC:0
            this.AddFunction(f_0023);

            // 24. Address 024,name:  Check_A_Error_En dimension:5   DEC:0
            this.AddFunction(f_0024);

            // 25. Address 025,name:  Check_B_Error_En dimension:5   DEC:0
            this.AddFunction(f_0025);

            // 26. Address 026,name:  JOG_jobA dimension:5   DEC:0
            this.AddFunction(f_0026);

            // 27. Address 027,name:  ACC_jobB dimension:5   DEC:0
            this.AddFunction(f_0027);

            // 28. Address 028,name:  Heater_jobC dimension:5   DEC:0
            this.AddFunction(f_0028);

            // 29. Address 029,name:  TEST_jobD dimension:5   DEC:0
            this.AddFunction(f_0029);

            // 30. Address 030,name:  ERROR_jobErr dimension:5   DEC:0
            this.AddFunction(f_0030);

            // 31. Address 031,name:  DEFAULT_jobIDLE dimension:5   DEC:0
            this.AddFunction(f_0031);

            // 32. Address 032,name:  A_1_dz50_pos_En dimension:5   DEC:0
            this.AddFunction(f_0032);

            // 33. Address 033,name:  A_1_dz50_pos_H dimension:5   DEC:0
            this.AddFunction(f_0033);

            // 34. Address 034,name:  A_1_dz50_pos_L dimension:5   DEC:0
            this.AddFunction(f_0034);

            // 35. Address 035,name:  A_1_Upper_ADC_H dimension:5   DEC:0
            this.AddFunction(f_0035);

            // 36. Address 036,name:  A_1_Upper_ADC_L dimension:5   DEC:0
            this.AddFunction(f_0036);

            // 37. Address 037,name:  A_1_Lower_ADC_H dimension:5   DEC:0
            this.AddFunction(f_0037);

            // 38. Address 038,name:  A_1_Lower_ADC_L dimension:5   DEC:0
            this.AddFunction(f_0038);

            // 39. Address 039,name:  A_1_Fault_Count_MAX dimension:5   DEC:0
            this.AddFunction(f_0039);

            // 40. Address 040,name:  A_1_Fault_Count dimension:5   DEC:0
            this.AddFunction(f_0040);

            // 41. Address 041,name:  A_2_dz50_pos_En dimension:5   DEC:0
            this.AddFunction(f_0041);

            // 42. Address 042,name:  A_2_dz50_pos_H dimension:5   DEC:0
            this.AddFunction(f_0042);

            // 43. Address 043,name:  dz50_pos_L dimension:5   DEC:0
            this.AddFunction(f_0043);

            // 44. Address 044,name:  A_2_Upper_ADC_H dimension:5   DEC:0
            this.AddFunction(f_0044);

            // 45. Address 045,name:  A_2_Upper_ADC_L dimension:5   DEC:0
            this.AddFunction(f_0045);

            // 46. Address 046,name:  A_2_Lower_ADC_H dimension:5   DEC:0
            this.AddFunction(f_0046);

            // 47. Address 047,name:  A_2_Lower_ADC_L dimension:5   DEC:0
            this.AddFunction(f_0047);

            // 48. Address 048,name:  A_2_Fault_Count_MAX dimension:5   DEC:0
            this.AddFunction(f_0048);

            // 49. Address 049,name:  A_2_Fault_Count dimension:5   DEC:0
            this.AddFunction(f_0049);

            // 50. Address 050,name:  dz50_Delay_Count dimension:5   DEC:0
            this.AddFunction(f_0050);

            // 51. Address 051,name:  dz50Err_Count dimension:5   DEC:0
            this.AddFunction(f_0051);

            // 52. Address 052,name:  B_1_Upper_ADC_H dimension:5   DEC:0
            this.AddFunction(f_0052);

            // 53. Address 053,name:  B_1_Upper_ADC_L dimension:5   DEC:0
            this.AddFunction(f_0053);

            // 54. Address 054,name:  B_1_Lower_ADC_H dimension:5   DEC:0
            this.AddFunction(f_0054);

            // 55. Address 055,name:  B_1_Lower_ADC_L dimension:5   DEC:0
            this.AddFunction(f_0055);

            // 56. Address 056,name:  B_1_Fault_Count_MAX dimension:5   DEC:0
            this.AddFunction(f_0056);

            // 57. Address 057,name:  B_1_Fault_Count dimension:5   DEC:0
            this.AddFunction(f_0057);

            // 58. Address 058,name:  B_2_Upper_ADC_H dimension:5   DEC:0
            this.AddFunction(f_0058);

            // 59. Address 059,name:  B_2_Upper_ADC_L dimension:5   DEC:0
            this.AddFunction(f_0059);

            // 60. Address 060,name:  B_2_Lower_ADC_H dimension:5   DEC:0
            this.AddFunction(f_0060);

            // 61. Address 061,name:  B_2_Lower_ADC_L dimension:5   DEC:0
            this.AddFunction(f_0061);

            // 62. Address 062,name:  B_2_Fault_Count_MAX dimension:5   DEC:0
            this.AddFunction(f_0062);

            // 63. Address 063,name:  B_2_Fault_Count dimension:5   DEC:0
            this.AddFunction(f_0063);

            // 64. Address 064,name:  BC_Upper_ADC_H dimension:5   DEC:0
            this.AddFunction(f_0064);

            // 65. Address 065,name:  BC_Upper_ADC_L dimension:5   DEC:0
            this.AddFunction(f_0065);

            // 66. Address 066,name:  BC_Lower_ADC_H dimension:5   DEC:0
            this.AddFunction(f_0066);

            // 67. Address 067,name:  BC_Lower_ADC_L dimension:5   DEC:0
            this.AddFunction(f_0067);

            // 68. Address 068,name:  BC_Fault_Count_MAX dimension:5   DEC:0
            this.AddFunction(f_0068);

            // 69. Address 069,name:  BC_Fault_Count dimension:5   DEC:0
            this.AddFunction(f_0069);

            // 70. Address 070,name:  ACC_num dimension:5   DEC:0
            this.AddFunction(f_0070);

            // 71. Address 071,name:  ACC_num_get_A dimension:5   DEC:0
            this.AddFunction(f_0071);

            // 72. Address 072,name:  ACC_num_get_B dimension:5   DEC:0
            this.AddFunction(f_0072);

            // 73. Address 073,name:  Test_step dimension:5   DEC:0
            this.AddFunction(f_0073);

            // 74. Address 074,name:  Test_delay_count dimension:5   DEC:0
            this.AddFunction(f_0074);

            // 75. Address 075,name:  Overload_count dimension:5   DEC:0
            this.AddFunction(f_0075);

            // 76. Address 076,name:  Desire_Work_Over dimension:5   DEC:0
            this.AddFunction(f_0076);

            // 77. Address 077,name:  Real_Work_Over dimension:5   DEC:0
            this.AddFunction(f_0077);

            // 78. Address 078,name:  Desire_Hold_Off dimension:5   DEC:0
            this.AddFunction(f_0078);

            // 79. Address 079,name:  Real_Hold_Off dimension:5   DEC:0
            this.AddFunction(f_0079);

            // 80. Address 080,name:  Real_Hold_Off_Detail dimension:5   DEC:0
            this.AddFunction(f_0080);

            // 81. Address 081,name:  Real_Hold_Off_Flag dimension:5   DEC:0
            this.AddFunction(f_0081);

            // 82. Address 082,name:  Desire_V_SET dimension:5   DEC:0
            this.AddFunction(f_0082);

            // 83. Address 083,name:  Desire_Vbias_SET dimension:5   DEC:0
            this.AddFunction(f_0083);

            // 84. Address 084,name:  Desire_D_SET dimension:5   DEC:0
            this.AddFunction(f_0084);

            // 85. Address 085,name:  Desire_I_SET dimension:5   DEC:0
            this.AddFunction(f_0085);

            // 86. Address 086,name:  ACC_Num_Err_1 dimension:5   DEC:0
            this.AddFunction(f_0086);

            // 87. Address 087,name:  ACC_Num_Err_2 dimension:5   DEC:0
            this.AddFunction(f_0087);

            // 88. Address 088,name:  SW_dac_ctrl dimension:5   DEC:0
            this.AddFunction(f_0088);

            // 89. Address 089,name:  clk_en_portP dimension:5   DEC:0
            this.AddFunction(f_0089);

            // 90. Address 090,name:  clk_dir_portT dimension:5   DEC:0
            this.AddFunction(f_0090);

            // 91. Address 091,name:  Err_code dimension:5   DEC:0
            this.AddFunction(f_0091);

            // 92. Address 092,name:  User_code dimension:5   DEC:0
            this.AddFunction(f_0092);

            // 93. Address 093,name:  NTC dimension:5   DEC:0
            this.AddFunction(f_0093);

            // 94. Address 094,name:  OnC dimension:5   DEC:0
            this.AddFunction(f_0094);

            // 95. Address 095,name:  V_SET 動態值 dimension:5   DEC:0
            this.AddFunction(f_0095);

            // 96. Address 096,name:  V_SET 設定值 dimension:5   DEC:0
            this.AddFunction(f_0096);

            // 97. Address 097,name:  If_current dimension:5   DEC:0
            this.AddFunction(f_0097);

            // 98. Address 098,name:  PW dimension:5   DEC:0
            this.AddFunction(f_0098);

            // 99. Address 099,name:  VC_Vset dimension:5   DEC:0
            this.AddFunction(f_0099);

            // 100. Address 100,name:  Toff_Count dimension:5   DEC:0
            this.AddFunction(f_0100);

            // 101. Address 101,name:  Toff dimension:5   DEC:0
            this.AddFunction(f_0101);

            // 102. Address 102,name:  Thold_Count dimension:5   DEC:0
            this.AddFunction(f_0102);

            // 103. Address 103,name:  Thold dimension:5   DEC:0
            this.AddFunction(f_0103);

            // 104. Address 104,name:  If_filter dimension:5   DEC:0
            this.AddFunction(f_0104);

            // 105. Address 105,name:  If_offset dimension:5   DEC:0
            this.AddFunction(f_0105);

            // 106. Address 106,name:  Ct_Set dimension:5   DEC:0
            this.AddFunction(f_0106);

            // 107. Address 107,name:  Ct dimension:5   DEC:0
            this.AddFunction(f_0107);

            // 108. Address 108,name:  OnC_filter dimension:5   DEC:0
            this.AddFunction(f_0108);

            // 109. Address 109,name:  Onc_offset dimension:5   DEC:0
            this.AddFunction(f_0109);

            // 110. Address 110,name:  NTC_filter dimension:5   DEC:0
            this.AddFunction(f_0110);

            // 111. Address 111,name:  NTC_offset dimension:5   DEC:0
            this.AddFunction(f_0111);

            // 112. Address 112,name:  Vbias_set dimension:5   DEC:0
            this.AddFunction(f_0112);

            // 113. Address 113,name:  Vbias_current dimension:5   DEC:0
            this.AddFunction(f_0113);

            // 114. Address 114,name:  B_Time_Count dimension:5   DEC:0
            this.AddFunction(f_0114);

            // 115. Address 115,name:  Jog_Setting dimension:5   DEC:0
            this.AddFunction(f_0115);

            // 116. Address 116,name:  Jog_Step dimension:1   DEC:0
            this.AddFunction(f_0116);

            // 117. Address 117,name:  Jog_Delay dimension:1   DEC:0
            this.AddFunction(f_0117);

            // 118. Address 118,name:  Jog_kB dimension:1   DEC:0
            this.AddFunction(f_0118);

            // 119. Address 119,name:  Jog_Acc dimension:1   DEC:0
            this.AddFunction(f_0119);

            // 120. Address 120,name:  Jog_Dec dimension:1   DEC:0
            this.AddFunction(f_0120);

            // 121. Address 121,name:  Jog_frq dimension:1   DEC:0
            this.AddFunction(f_0121);

            // 122. Address 122,name:  Jog_Rst dimension:1   DEC:0
            this.AddFunction(f_0122);

            // 123. Address 123,name:  Jog_kA dimension:1   DEC:0
            this.AddFunction(f_0123);

            // 124. Address 124,name:  Jog_Init_time dimension:1   DEC:0
            this.AddFunction(f_0124);

            // 125. Address 125,name:  Jog_kC dimension:1   DEC:0
            this.AddFunction(f_0125);

            // 126. Address 126,name:  Jog_kD dimension:1   DEC:0
            this.AddFunction(f_0126);

            // 127. Address 127,name:  Jog_kA_Over_Shooting dimension:1   DEC:0
            this.AddFunction(f_0127);

            // 128. Address 128,name:  Jog_Timing dimension:1   DEC:0
            this.AddFunction(f_0128);

            // 129. Address 129,name:  Jog_Vd dimension:5   DEC:0
            this.AddFunction(f_0129);

            // 130. Address 130,name:  Jog_Total_feedback dimension:5   DEC:0
            this.AddFunction(f_0130);

            // 131. Address 131,name:  Jog_probe_On dimension:5   DEC:0
            this.AddFunction(f_0131);

            // 132. Address 132,name:  Acc_Step dimension:1   DEC:0
            this.AddFunction(f_0132);

            // 133. Address 133,name:  Acc_Hold_Time dimension:1   DEC:0
            this.AddFunction(f_0133);

            // 134. Address 134,name:  Acc_kA_up dimension:1   DEC:0
            this.AddFunction(f_0134);

            // 135. Address 135,name:  Acc_kA_down dimension:1   DEC:0
            this.AddFunction(f_0135);

            // 136. Address 136,name:  Acc_kB dimension:1   DEC:0
            this.AddFunction(f_0136);

            // 137. Address 137,name:  Acc_Work_Over_Time dimension:1   DEC:0
            this.AddFunction(f_0137);

            // 138. Address 138,name:  Acc_Work_Over_Time_Motion dimension:1   DEC:0
            this.AddFunction(f_0138);

            // 139. Address 139,name:  Acc_V_SET dimension:6   DEC:0
            this.AddFunction(f_0139);

            // 140. Address 140,name:  Acc_Vbias_SET dimension:6   DEC:0
            this.AddFunction(f_0140);

            // 141. Address 141,name:  Acc_Vbias_SET_sta_step dimension:2   DEC:0
            this.AddFunction(f_0141);

            // 142. Address 142,name:  GlitchInv dimension:1   DEC:0
            this.AddFunction(f_0142);

            // 143. Address 143,name:  Glitch2Count dimension:1   DEC:0
            this.AddFunction(f_0143);

            // 144. Address 144,name:  Glitch1Count dimension:1   DEC:0
            this.AddFunction(f_0144);

            // 145. Address 145,name:  1sCounter dimension:1   DEC:0
            this.AddFunction(f_0145);

            // 146. Address 146,name:  1sCounter_ISR dimension:1   DEC:0
            this.AddFunction(f_0146);

            // 147. Address 147,name:  Toff_Count_2 dimension:1   DEC:0
            this.AddFunction(f_0147);

            // 148. Address 148,name:  Toff_In dimension:1   DEC:0
            this.AddFunction(f_0148);

            // 149. Address 149,name:  Ton_Cout dimension:1   DEC:0
            this.AddFunction(f_0149);

            // 150. Address 150,name:  Ton dimension:1   DEC:0
            this.AddFunction(f_0150);

            // 151. Address 151,name:  Ctime dimension:1   DEC:0
            this.AddFunction(f_0151);

            // 152. Address 152,name:  Cout_ms dimension:1   DEC:0
            this.AddFunction(f_0152);

            // 153. Address 153,name:  Time_1ms dimension:1   DEC:0
            this.AddFunction(f_0153);

            // 154. Address 154,name:  Delay_ms dimension:1   DEC:0
            this.AddFunction(f_0154);

            // 155. Address 155,name:  B_counter dimension:1   DEC:0
            this.AddFunction(f_0155);

            // 156. Address 156,name:  User_NTC_H dimension:1   DEC:0
            this.AddFunction(f_0156);

            // 157. Address 157,name:  User_NTC_L dimension:1   DEC:0
            this.AddFunction(f_0157);

            // 158. Address 158,name:  Bias_one_times dimension:1   DEC:0
            this.AddFunction(f_0158);

            // 159. Address 159,name:  If_current_integration dimension:1   DEC:0
            this.AddFunction(f_0159);

            // 160. Address 160,name:  PWM_4096 dimension:1   DEC:0
            this.AddFunction(f_0160);

            // 161. Address 161,name:  PWM_4096_temp dimension:1   DEC:0
            this.AddFunction(f_0161);

            // 162. Address 162,name:  Err dimension:1   DEC:0
            this.AddFunction(f_0162);

            // 163. Address 163,name:  User_err dimension:1   DEC:0
            this.AddFunction(f_0163);

            // 164. Address 164,name:  Tempture_NTC_Temp dimension:1   DEC:0
            this.AddFunction(f_0164);

            // 165. Address 165,name:  Desire_NTC_Set dimension:1   DEC:0
            this.AddFunction(f_0165);

            // 166. Address 166,name:  NTC_Error_Low dimension:1   DEC:0
            this.AddFunction(f_0166);

            // 167. Address 167,name:  NTC_Error_Over dimension:1   DEC:0
            this.AddFunction(f_0167);

            // 168. Address 168,name:  NTC_Probe_Break dimension:1   DEC:0
            this.AddFunction(f_0168);

            // 169. Address 169,name:  NTC_Probe_Fail dimension:1   DEC:0
            this.AddFunction(f_0169);

            // 170. Address 170,name:  Real_Work_Over_Err_count dimension:1   DEC:0
            this.AddFunction(f_0170);

            // 171. Address 171,name:  Real_hold_Off_Over_Err_count dimension:1   DEC:0
            this.AddFunction(f_0171);

            // 172. Address 172,name:  II_current dimension:1   DEC:0
            this.AddFunction(f_0172);

            // 173. Address 173,name:  loc_auto_keep dimension:1   DEC:0
            this.AddFunction(f_0173);

            // 174. Address 174,name:  Now_work_Y_tmp dimension:1   DEC:0
            this.AddFunction(f_0174);

            // 175. Address 175,name:  Now_fix_X_tmp dimension:1   DEC:0
            this.AddFunction(f_0175);

            // 176. Address 176,name:  PID_GAIN_err dimension:1   DEC:0
            this.AddFunction(f_0176);

            // 177. Address 177,name:  PowerFailEn dimension:1   DEC:0
            this.AddFunction(f_0177);

            // 178. Address 178,name:  PowerFail dimension:1   DEC:0
            this.AddFunction(f_0178);

            // 179. Address 179,name:  PowerFailP dimension:1   DEC:0
            this.AddFunction(f_0179);

            // 180. Address 180,name:  PowerOutStatus dimension:1   DEC:0
            this.AddFunction(f_0180);

            // 181. Address 181,name:  PowerTransFlag dimension:1   DEC:0
            this.AddFunction(f_0181);

            // 182. Address 182,name:  Hmover_Nof_Pulse_downward dimension:1   DEC:0
            this.AddFunction(f_0182);

            // 183. Address 183,name:  Hmover_moving_Flag dimension:1   DEC:0
            this.AddFunction(f_0183);

            // 184. Address 184,name:  SetToPositionPush_Flag dimension:1   DEC:0
            this.AddFunction(f_0184);

            // 185. Address 185,name:  Xaxis_mover_NoGoHomePintFlag dimension:5   DEC:0
            this.AddFunction(f_0185);

            // 186. Address 186,name:  Xaxis_mover_Error_Flag dimension:5   DEC:0
            this.AddFunction(f_0186);

            // 187. Address 187,name:  Yaxis_mover_NoGoHomePintFlag dimension:5   DEC:0
            this.AddFunction(f_0187);

            // 188. Address 188,name:  Yaxis_mover_Error_Flag dimension:5   DEC:0
            this.AddFunction(f_0188);

            // 189. Address 189,name:  Hmover_MoveStop_Flag dimension:5   DEC:0
            this.AddFunction(f_0189);

            // 190. Address 190,name:  valueM4 dimension:1   DEC:0
            this.AddFunction(f_0190);

            // 191. Address 191,name:  value_2A dimension:1   DEC:0
            this.AddFunction(f_0191);

            // 192. Address 192,name:  value_2B dimension:1   DEC:0
            this.AddFunction(f_0192);

            // 193. Address 193,name:  value_0B dimension:1   DEC:0
            this.AddFunction(f_0193);

            // 194. Address 194,name:  value_0C dimension:1   DEC:0
            this.AddFunction(f_0194);

            // 195. Address 195,name:  MODEL NAME dimension:1   DEC:0
            this.AddFunction(f_0195);

            // 196. Address 196,name:  MODEL NO. dimension:1   DEC:0
            this.AddFunction(f_0196);

            // 197. Address 197,name:  Fix_DZ dimension:5   DEC:0
            this.AddFunction(f_0197);

            // 198. Address 198,name:  Fix_DC dimension:5   DEC:0
            this.AddFunction(f_0198);

            // 199. Address 199,name:  M4_SlowDown dimension:5   DEC:0
            this.AddFunction(f_0199);

            // 200. Address 200,name:  M4_Start_SlowDown dimension:5   DEC:0
            this.AddFunction(f_0200);

            // 201. Address 201,name:  M4_dz1 dimension:5   DEC:0
            this.AddFunction(f_0201);

            // 202. Address 202,name:  M4_dz1_En dimension:5   DEC:0
            this.AddFunction(f_0202);

            // 203. Address 203,name:  M4_dz2 dimension:5   DEC:0
            this.AddFunction(f_0203);

            // 204. Address 204,name:  M4_dz2_time dimension:5   DEC:0
            this.AddFunction(f_0204);

            // 205. Address 205,name:  M4_hadc50_pos_H dimension:5   DEC:0
            this.AddFunction(f_0205);

            // 206. Address 206,name:  M4_hadc50_pos_L dimension:5   DEC:0
            this.AddFunction(f_0206);

            // 207. Address 207,name:  M4_Dis_Low_H dimension:5   DEC:0
            this.AddFunction(f_0207);

            // 208. Address 208,name:  M4_Dis_Low_L dimension:5   DEC:0
            this.AddFunction(f_0208);

            // 209. Address 209,name:  M4_Dis_Low_Count dimension:5   DEC:0
            this.AddFunction(f_0209);

            // 210. Address 210,name:  M4_Ext_Profile_Flag dimension:5   DEC:0
            this.AddFunction(f_0210);

            // 211. Address 211,name:  PiDLearning_Vd dimension:5   DEC:0
            this.AddFunction(f_0211);

            // 212. Address 212,name:  PiDLearning_Vfb dimension:5   DEC:0
            this.AddFunction(f_0212);

            // 213. Address 213,name:  PiD_Fix_dz dimension:5   DEC:0
            this.AddFunction(f_0213);

            // 214. Address 214,name:  PiD_Fix_dc dimension:5   DEC:0
            this.AddFunction(f_0214);

            // 215. Address 215,name:  PiD_Learning_Phase dimension:5   DEC:0
            this.AddFunction(f_0215);

            // 216. Address 216,name:  Jog_Total_feedback_Work dimension:5   DEC:0
            this.AddFunction(f_0216);

            // 217. Address 217,name:  Jog_Total_feedback_Hold dimension:5   DEC:0
            this.AddFunction(f_0217);

            // 218. Address 218,name:  probe_time dimension:5   DEC:0
            this.AddFunction(f_0218);

            // 219. Address 219,name:  mydly_timer_1count_OTV dimension:5   DEC:0
            this.AddFunction(f_0219);

            // 220. Address 220,name:  mydly_timer_1count_Err dimension:5   DEC:0
            this.AddFunction(f_0220);

            // 221. Address 221,name:  Floor_Project dimension:7   DEC:0
            this.AddFunction(f_0221);

            // 222. Address 222,name:  Floor_Model dimension:7   DEC:0
            this.AddFunction(f_0222);

            // 223. Address 223,name:  Floor_Control dimension:7   DEC:0
            this.AddFunction(f_0223);

            // 224. Address 224,name:  M4_DZ_P4B dimension:7   DEC:0
            this.AddFunction(f_0224);

            // 225. Address 225,name:  M4_DZ_P5C dimension:7   DEC:0
            this.AddFunction(f_0225);

            // 226. Address 226,name:  N_M5_DZ_L dimension:7   DEC:0
            this.AddFunction(f_0226);

            // 227. Address 227,name:  N_M5_DZ_L_FIX dimension:7   DEC:0
            this.AddFunction(f_0227);

            // 228. Address 228,name:  INP_P5C dimension:7   DEC:0
            this.AddFunction(f_0228);

            // 229. Address 229,name:  dz50_P2A dimension:7   DEC:0
            this.AddFunction(f_0229);

            // 230. Address 230,name:  dz50_X_P3A dimension:7   DEC:0
            this.AddFunction(f_0230);

            // 231. Address 231,name:  dz50_Y_P2B dimension:7   DEC:0
            this.AddFunction(f_0231);

            // 232. Address 232,name:  dz50_X_P3B dimension:7   DEC:0
            this.AddFunction(f_0232);

            // 233. Address 233,name:  dz50_Err dimension:7   DEC:0
            this.AddFunction(f_0233);

            // 234. Address 234,name:  Check_dz50_Delay dimension:7   DEC:0
            this.AddFunction(f_0234);

            // 235. Address 235,name:  M4_DZ_P2A dimension:7   DEC:0
            this.AddFunction(f_0235);

            // 236. Address 236,name:  SW_dac_ctrl dimension:7   DEC:0
            this.AddFunction(f_0236);

            // 237. Address 237,name:  Limit_P3A dimension:7   DEC:0
            this.AddFunction(f_0237);

            // 238. Address 238,name:  clk_en_portP dimension:7   DEC:0
            this.AddFunction(f_0238);

            // 239. Address 239,name:  clk_dir_portT dimension:7   DEC:0
            this.AddFunction(f_0239);

            // 240. Address 240,name:  MC_OUT24V dimension:7   DEC:0
            this.AddFunction(f_0240);

            // 241. Address 241,name:  XY_Calibration_dimension dimension:5   DEC:0
            this.AddFunction(f_0241);

            // 242. Address 242,name:  XY_Calibration_dimension_Setting dimension:3   DEC:0
            this.AddFunction(f_0242);

            // 243. Address 243,name:  XY_Calibration_step_where dimension:1   DEC:0
            this.AddFunction(f_0243);

            // 244. Address 244,name:  XY_Calibration_time_wait dimension:1   DEC:0
            this.AddFunction(f_0244);

            // 245. Address 245,name:  M7_Y_DZ50 dimension:1   DEC:0
            this.AddFunction(f_0245);

            // 246. Address 246,name:  Modify_161_flag dimension:13   DEC:0
            this.AddFunction(f_0246);

            // 247. Address 247,name:  Batteryho dimension:5   DEC:0
            this.AddFunction(f_0247);

            // 248. Address 248,name:  Battery dimension:3   DEC:0
            this.AddFunction(f_0248);

            // 249. Address 249,name:  PowerOut dimension:1   DEC:0
            this.AddFunction(f_0249);

            // 250. Address 250,name:  PowerOn dimension:1   DEC:0
            this.AddFunction(f_0250);

            // 251. Address 251,name:  AVRCC dimension:1   DEC:0
            this.AddFunction(f_0251);

            // 252. Address 252,name:  HEAO dimension:13   DEC:0
            this.AddFunction(f_0252);

            // 253. Address 253,name:  ALIVE dimension:1   DEC:0
            this.AddFunction(f_0253);

            // 254. Address 254,name:  UP_LOW dimension:1   DEC:0
            this.AddFunction(f_0254);

            // 255. Address 255,name:  POW_OUT dimension:1   DEC:0
            this.AddFunction(f_0255);

            // 256. Address 256,name:  LOWTEMP dimension:2   DEC:0
            this.AddFunction(f_0256);

            // 257. Address 257,name:  OG_BYPASS dimension:2   DEC:0
            this.AddFunction(f_0257);

            // 258. Address 258,name:  OG_BYPASS_T2 dimension:2   DEC:0
            this.AddFunction(f_0258);

            // 259. Address 259,name:  WARNING dimension:2   DEC:0
            this.AddFunction(f_0259);

            // 260. Address 260,name:  AR dimension:2   DEC:0
            this.AddFunction(f_0260);

            // 261. Address 261,name:  MC_DALY dimension:2   DEC:0
            this.AddFunction(f_0261);

            // 262. Address 262,name:  ST dimension:1   DEC:0
            this.AddFunction(f_0262);

            // 263. Address 263,name:  ALV dimension:1   DEC:0
            this.AddFunction(f_0263);

            // 264. Address 264,name:  PO_OUT dimension:1   DEC:0
            this.AddFunction(f_0264);

            // 265. Address 265,name:  State_GPIO dimension:1   DEC:0
            this.AddFunction(f_0265);

            // 266. Address 266,name:  GD_Status_5s_Preheat dimension:1   DEC:0
            this.AddFunction(f_0266);
        }
    } // end of M12ModelRecord
} // end of namespace LinkManager
