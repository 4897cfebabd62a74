/*
 * Holds numbered parameters, each tagged with a value type and a byte size, and converts them
 * between three forms: in-memory values, a raw byte buffer, and a comma-separated text line that
 * starts with "F" and a four-digit number. HistoryParam holds an array of EpErrDat records packed
 * 10 bytes each. ModelParam<T> keeps a single value, a one-dimensional array or a two-dimensional
 * array in one dynamic field, and picks its conversion path at run time from the shape of that
 * field or from func_param_len. The derived constructors set func_param_len, and most readers
 * compare their input against it or against func_size; an input that does not match is ignored
 * without any error.
 */
using System;
using System.Collections.Generic;

namespace LinkManager
{
    public class BaseModel
    {
        //基本指令
        public class BaseParam
        {
            public ushort func_no;               //cmd番号 
            public ParamType func_type;          //変数の型 
            public ushort func_size;             //変数のサイズ 
            /// <summary>
            /// For a scalar this is 1, for a one-dimensional array the element count, and for a
            /// two-dimensional array the row width (the second dimension), not the total count. The
            /// BaseParam constructor leaves it at 0, so only the derived constructors give it a
            /// meaning.
            /// </summary>
            public ushort func_param_len;        //変数の配列の大きさ 
            public BaseParam(ushort no, ParamType type, ushort size)
            {
                func_no = no;
                func_type = type;
                func_size = size;
            }
        }

        //Hist指令
        public class HistoryParam : BaseParam
        {
            /// <summary>
            /// In the byte buffer, record i occupies the 10 bytes that start at offset + i * 10.
            /// </summary>
            public EpErrDat[] func_param;   //要素数はfunc_size/10
            public HistoryParam(ushort no, ParamType type, ushort size, EpErrDat[] param) : base(no, type, size)
            {
                // The values are copied into a new array, so later SetParam calls write into this
                // object's own slots rather than the caller's array.
                func_param = new EpErrDat[param.Length];
                for (int i = 0; i < param.Length; i++)
                {
                    func_param[i] = param[i];
                }
                func_param_len = (ushort)param.Length;
            }

            /// <summary>
            /// Nothing is copied unless the element count matches exactly; a shorter or longer
            /// array leaves every record unchanged.
            /// </summary>
            public void SetParam(EpErrDat[] param)
            {
                if (param.Length != func_param_len)
                {
                    return;
                }
                for (int i = 0; i < func_param_len; i++)
                {
                    func_param[i] = param[i];
                }
            }
            /// <summary>
            /// The length must be exactly func_param_len * 10. For example, 3 records need length
            /// 30, and record 2 is read starting at offset + 20; any other length returns without
            /// reading anything.
            /// </summary>
            public void SetParam(byte[] bytes, int length, int offset = 0)
            {
                if (length != func_param_len * 10)
                {
                    return;
                }
                for (int i = 0; i < func_param_len; i++)
                {
                    func_param[i].ToEpErrDat(bytes, i * 10 + offset);
                }
            }

            /// <summary>
            /// For func_no 7 the line starts "F0007,". Records after the first begin with "\n,", so
            /// each record becomes its own row with an empty first column. Each of the six fields
            /// ends with a comma. An empty array yields only "F0007,".
            /// </summary>
            public string GetSaveLine()
            {
                string ret = "F" + func_no.ToString("0000") + ",";
                for (int j = 0; j < func_param_len; j++)
                {
                    if (j != 0)
                    {
                        ret += "\n,";
                    }
                    ret += Convert.ToString(func_param[j].ver_a) + ","
                        + Convert.ToString(func_param[j].ver_b) + ","
                        + Convert.ToString(func_param[j].ver_c) + ","
                        + Convert.ToString(func_param[j].num) + ","
                        + Convert.ToString(func_param[j].capt) + ","
                        + Convert.ToString(func_param[j].addr) + ",";
                }
                return ret;
            }
            /// <summary>
            /// This reads back what GetSaveLine writes: one string[] per record, with column 0
            /// skipped and columns 1 to 6 holding ver_a, ver_b, ver_c, num, capt and addr. Only the
            /// first row's width is checked. A text that does not parse, or a value out of range
            /// such as "256" for a byte, makes Parse throw, and records already assigned keep their
            /// new values.
            /// </summary>
            public void SetParam(List<string[]> param_data)
            {
                if (param_data.Count != func_param_len)
                {
                    return;
                }
                if (param_data[0].Length < 7)
                {
                    return;
                }
                for (int j = 0; j < func_param_len; j++)
                {
                    func_param[j].ver_a = byte.Parse(param_data[j][1]);
                    func_param[j].ver_b = byte.Parse(param_data[j][2]);
                    func_param[j].ver_c = byte.Parse(param_data[j][3]);
                    func_param[j].num = byte.Parse(param_data[j][4]);
                    func_param[j].capt = byte.Parse(param_data[j][5]);
                    func_param[j].addr = uint.Parse(param_data[j][6]);
                }
            }
            /// <summary>
            /// The record count comes from func_size / 10, not from func_param_len. For example,
            /// func_size 20 writes two records, at offset and offset + 10. Byte 5 of each record is
            /// written as zero and addr starts at byte 6. The buffer must hold at least offset +
            /// func_size bytes.
            /// </summary>
            public void GetParamBytes(byte[] bytes, int offset = 0)
            {
                for (int i = 0; i < func_size / 10; i++)
                {
                    Utilities.SetBytes(func_param[i].ver_a, bytes, i * 10 + offset);
                    Utilities.SetBytes(func_param[i].ver_b, bytes, i * 10 + 1 + offset);
                    Utilities.SetBytes(func_param[i].ver_c, bytes, i * 10 + 2 + offset);
                    Utilities.SetBytes(func_param[i].num, bytes, i * 10 + 3 + offset);
                    Utilities.SetBytes(func_param[i].capt, bytes, i * 10 + 4 + offset);
                    Utilities.SetBytes((byte)0, bytes, i * 10 + 5 + offset);
                    Utilities.SetBytes(func_param[i].addr, bytes, i * 10 + 6 + offset);
                }
            }
        }
        //汎用
        //変数の型
        public class ModelParam<T> : BaseParam
        {
            /// <summary>
            /// The field is dynamic so it can hold a T, a T[] or a T[,]. The methods below test
            /// GetType() against these three to choose a path, and indexing and assignment on it
            /// are resolved at run time.
            /// </summary>
            public dynamic func_param;      //要素数はfunc_param_lenか行列
            public ModelParam(ushort no, ParamType type, ushort size, T param) : base(no, type, size)
            {
                func_param = param;
                func_param_len = 1;
            }
            /// <summary>
            /// For a one-dimensional array, func_param_len equals the element count, which
            /// GetParamBytes compares with func_size / GetTypeSize() to recognise this shape.
            /// </summary>
            public ModelParam(ushort no, ParamType type, ushort size, T[] param) : base(no, type, size)
            {
                func_param = new T[param.Length];
                for (int i = 0; i < param.Length; i++)
                {
                    func_param[i] = param[i];
                }
                func_param_len = (ushort)param.Length;
            }
            /// <summary>
            /// The row count is derived from the total: a 3 x 8 array with param_arr_len 8 gives 24
            /// / 8 = 3 rows. The copy indexes param[i, j], so param_arr_len has to equal the second
            /// dimension of param.
            /// </summary>
            public ModelParam(ushort no, ParamType type, ushort size, T[,] param, ushort param_arr_len) : base(no, type, size)
            {
                int param_len = param.Length / param_arr_len;
                func_param = new T[param_len, param_arr_len];
                for (int i = 0; i < param_len; i++)
                {
                    for (int j = 0; j < param_arr_len; j++)
                    {
                        func_param[i, j] = param[i, j];
                    }
                }
                func_param_len = param_arr_len;
            }

            /// <summary>
            /// This returns the bytes per element for the type tag; CHAR counts 2 bytes, the size
            /// of a .NET char. Any tag without a case, such as one added to ParamType later,
            /// returns 0, and the callers that divide by this value would then throw
            /// DivideByZeroException.
            /// </summary>
            public int GetTypeSize()
            {
                int typeSize = 0;
                switch (func_type)
                {
                    case ParamType.BYTE:
                    case ParamType.SBYTE:
                        typeSize = 1;
                        break;
                    case ParamType.SHORT:
                    case ParamType.USHORT:
                        typeSize = 2;
                        break;
                    case ParamType.CHAR:
                        typeSize = 2;
                        break;
                    case ParamType.LONG:
                    case ParamType.ULONG:
                        typeSize = 4;
                        break;
                    case ParamType.EPLAPDAT:
                        typeSize = 3;
                        break;
                    default:
                        break;
                }
                return typeSize;
            }

            /// <summary>
            /// The branch is chosen by the current field's shape, not by the argument's type. In
            /// the array branches the loops run over the argument's length or row count, so an
            /// argument larger than the field throws IndexOutOfRangeException.
            /// </summary>
            public void SetParam(object param)
            {
                if (func_param.GetType() == typeof(T))
                {
                    func_param = (T)param;
                    return;

                }
                if (func_param.GetType() == typeof(T[]))
                {
                    for (int i = 0; i < ((T[])param).Length; i++)
                    {
                        func_param[i] = ((T[])param)[i];
                    }
                    return;

                }
                if (func_param.GetType() == typeof(T[,]))
                {
                    // Rows come from the argument's first dimension, while columns come from
                    // func_param_len, the row width stored at construction.
                    for (int i = 0, i_len = ((T[,])param).GetLength(0); i < i_len; i++)
                    {
                        for (int j = 0; j < func_param_len; j++)
                        {
                            func_param[i, j] = ((T[,])param)[i, j];
                        }
                    }
                }
            }

            /// <summary>
            /// The length must equal func_size exactly, or nothing is read. EPLAPDAT and any other
            /// tag without a case leave the values unchanged.
            /// </summary>
            public void SetParam(byte[] bytes, int length, int offset = 0)
            {
                int typeSize = GetTypeSize();
                if (length != func_size)
                {
                    return;
                }

                // The scalar branch replaces the stored value with whatever the converter returns.
                // Later shape tests compare its runtime type to typeof(T), so func_type has to
                // agree with T.
                if (func_param.GetType() == typeof(T))
                {
                    switch (func_type)
                    {
                        case ParamType.BYTE:
                            func_param = bytes[offset];
                            break;
                        case ParamType.SBYTE:
                            func_param = (sbyte)bytes[offset];
                            break;
                        case ParamType.SHORT:
                            func_param = Utilities.ToShort(bytes, offset);
                            break;
                        case ParamType.USHORT:
                            func_param = Utilities.ToUShort(bytes, offset);
                            break;
                        case ParamType.LONG:
                            func_param = Utilities.ToInt32(bytes, offset);
                            break;
                        case ParamType.ULONG:
                            func_param = Utilities.ToUInt32(bytes, offset);
                            break;
                        case ParamType.CHAR:
                            func_param = Utilities.ToChar(bytes, offset);
                            break;
                        default:
                            break;
                    }
                    return;

                }
                // Byte-sized types are read at offset + i, and wider types at offset + i *
                // typeSize. For example, USHORT element 3 starts at offset + 6.
                if (func_param.GetType() == typeof(T[]))
                {
                    for (int i = 0; i < func_param_len; i++)
                    {
                        switch (func_type)
                        {
                            case ParamType.BYTE:
                                func_param[i] = bytes[i + offset];
                                break;
                            case ParamType.SBYTE:
                                func_param[i] = (sbyte)bytes[i + offset];
                                break;
                            case ParamType.SHORT:
                                func_param[i] = Utilities.ToShort(bytes, i * typeSize + offset);
                                break;
                            case ParamType.USHORT:
                                func_param[i] = Utilities.ToUShort(bytes, i * typeSize + offset);
                                break;
                            case ParamType.LONG:
                                func_param[i] = Utilities.ToInt32(bytes, i * typeSize + offset);
                                break;
                            case ParamType.ULONG:
                                func_param[i] = Utilities.ToUInt32(bytes, i * typeSize + offset);
                                break;
                            case ParamType.CHAR:
                                func_param[i] = Utilities.ToChar(bytes, i * typeSize + offset);
                                break;
                            default:
                                break;
                        }
                    }
                    return;

                }
                // There are func_size / typeSize / func_param_len rows, stored row by row. For
                // example, SHORT with func_size 48 and width 8 gives 48 / 2 / 8 = 3 rows, and
                // element (1, 2) starts at offset + (1 * 8 + 2) * 2 = offset + 20.
                if (func_param.GetType() == typeof(T[,]))
                {
                    for (int i = 0; i < func_size / typeSize / func_param_len; i++)
                    {
                        for (int j = 0; j < func_param_len; j++)
                        {
                            switch (func_type)
                            {
                                case ParamType.BYTE:
                                    func_param[i, j] = bytes[i * func_param_len + j + offset];
                                    break;
                                case ParamType.SBYTE:
                                    func_param[i, j] = (sbyte)bytes[i * func_param_len + j + offset];
                                    break;
                                case ParamType.SHORT:
                                    func_param[i, j] = Utilities.ToShort(bytes, (i * func_param_len + j) * typeSize + offset);
                                    break;
                                case ParamType.USHORT:
                                    func_param[i, j] = Utilities.ToUShort(bytes, (i * func_param_len + j) * typeSize + offset);
                                    break;
                                case ParamType.LONG:
                                    func_param[i, j] = Utilities.ToInt32(bytes, (i * func_param_len + j) * typeSize + offset);
                                    break;
                                case ParamType.ULONG:
                                    func_param[i, j] = Utilities.ToUInt32(bytes, (i * func_param_len + j) * typeSize + offset);
                                    break;
                                case ParamType.CHAR:
                                    func_param[i, j] = Utilities.ToChar(bytes, (i * func_param_len + j) * typeSize + offset);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }

                }
            }
            /// <summary>
            /// The shape is chosen from counts, not from the field's type: func_param_len 1 means a
            /// scalar; func_param_len equal to func_size / typeSize means a one-dimensional array;
            /// anything else is written as rows. For example, USHORT with func_size 8 and 4
            /// elements gives 8 / 2 = 4, so the elements are written at offsets 0, 2, 4 and 6.
            /// </summary>
            public void GetParamBytes(byte[] bytes, int offset = 0)
            {
                int typeSize = GetTypeSize();
                if (func_param_len == 1)
                {
                    Utilities.SetBytes(func_param, bytes, offset);
                    return;
                }
                if (func_param_len == func_size / typeSize)
                {
                    for (int i = 0; i < func_param_len; i++)
                    {
                        Utilities.SetBytes(func_param[i], bytes, i * typeSize + offset);
                    }
                    return;
                }
                // The layout is row-major, the same one SetParam(byte[], ...) reads, so a buffer
                // written here reads back into the same positions.
                for (int i = 0; i < func_size / typeSize / func_param_len; i++)
                {
                    for (int j = 0; j < func_param_len; j++)
                    {
                        Utilities.SetBytes(func_param[i, j], bytes, (i * func_param_len + j) * typeSize + offset);
                    }
                }
            }
            /// <summary>
            /// The type argument, not func_type, picks the parser. The rows are the CSV rows that
            /// GetSaveLine writes, split into columns, and column 0 is always skipped. A scalar is
            /// read from row 0, column 1.
            /// </summary>
            public void SetParam(ParamType type, List<string[]> param_data)
            {
                if (func_param.GetType() == typeof(T))
                {
                    switch (type)
                    {
                        case ParamType.BYTE:
                            func_param = byte.Parse(param_data[0][1]);
                            break;
                        case ParamType.SBYTE:
                            func_param = sbyte.Parse(param_data[0][1]);
                            break;
                        case ParamType.SHORT:
                            func_param = short.Parse(param_data[0][1]);
                            break;
                        case ParamType.USHORT:
                            func_param = ushort.Parse(param_data[0][1]);
                            break;
                        case ParamType.CHAR:
                            func_param = char.Parse(param_data[0][1]);
                            break;
                        case ParamType.LONG:
                            func_param = int.Parse(param_data[0][1]);
                            break;
                        case ParamType.ULONG:
                            func_param = uint.Parse(param_data[0][1]);
                            break;
                        default:
                            break;
                    }
                    return;
                }
                if (func_param.GetType() == typeof(T[]))
                {
                    // A char array is stored as one string in column 1. It is cut or padded with
                    // '\0' to func_param_len, so "AB" with length 4 becomes 'A', 'B', '\0', '\0'.
                    if (type == ParamType.CHAR)
                    {
                        char[] tmp = param_data[0][1].ToCharArray();
                        Array.Resize(ref tmp, func_param_len);
                        tmp.CopyTo(func_param, 0);
                        return;
                    }
                    // Other arrays take element i from column i + 1 of row 0. CHAR is not among
                    // the numeric cases because it returns above.
                    for (int i = 0; i < ((T[])func_param).Length; i++)
                    {
                        switch (type)
                        {
                            case ParamType.BYTE:
                                func_param[i] = byte.Parse(param_data[0][i + 1]);
                                break;
                            case ParamType.SBYTE:
                                func_param[i] = sbyte.Parse(param_data[0][i + 1]);
                                break;
                            case ParamType.SHORT:
                                func_param[i] = short.Parse(param_data[0][i + 1]);
                                break;
                            case ParamType.USHORT:
                                func_param[i] = ushort.Parse(param_data[0][i + 1]);
                                break;
                            case ParamType.LONG:
                                func_param[i] = int.Parse(param_data[0][i + 1]);
                                break;
                            case ParamType.ULONG:
                                func_param[i] = uint.Parse(param_data[0][i + 1]);
                                break;
                            default:
                                break;
                        }
                    }
                    return;

                }
                // Each matrix row i is read from param_data[i], so param_data needs at least as
                // many rows as the matrix has. Char rows are padded or cut to the row width in the
                // same way as the one-dimensional case.
                if (func_param.GetType() == typeof(T[,]))
                {
                    for (int i = 0, i_len = ((T[,])func_param).GetLength(0); i < i_len; i++)
                    {
                        if (type == ParamType.CHAR)
                        {
                            char[] tmp = param_data[i][1].ToCharArray();
                            Array.Resize(ref tmp, func_param_len);
                            for(int j=0; j< func_param_len; j++)
                            {
                                func_param[i, j] = tmp[j];
                            }
                            continue;
                        }
                        for (int j = 0; j < func_param_len; j++)
                        {
                            switch (type)
                            {
                                case ParamType.BYTE:
                                    func_param[i, j] = byte.Parse(param_data[i][j + 1]);
                                    break;
                                case ParamType.SBYTE:
                                    func_param[i, j] = sbyte.Parse(param_data[i][j + 1]);
                                    break;
                                case ParamType.SHORT:
                                    func_param[i, j] = short.Parse(param_data[i][j + 1]);
                                    break;
                                case ParamType.USHORT:
                                    func_param[i, j] = ushort.Parse(param_data[i][j + 1]);
                                    break;
                                case ParamType.LONG:
                                    func_param[i, j] = int.Parse(param_data[i][j + 1]);
                                    break;
                                case ParamType.ULONG:
                                    func_param[i, j] = uint.Parse(param_data[i][j + 1]);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// For a scalar with func_no 3 and value 42, this returns "F0003,42,".
            /// </summary>
            public string GetSaveLine()
            {
                string ret = "F" + func_no.ToString("0000") + ",";
                if (func_param_len == 1)
                {
                    ret += Convert.ToString(func_param) + ",";
                    return ret;
                }
                // If the element count func_size / typeSize is no more than func_param_len, the
                // field is a one-dimensional array; a larger count means rows. Chars are joined
                // without separators into one field, and only the first func_param_len - 1 chars
                // are written. For example, 'A', 'B', 'C', 'D' with length 4 gives "F0001,ABC,".
                if (func_type == ParamType.CHAR && func_size / GetTypeSize() <= func_param_len)
                {
                    for (int i = 0; i < func_param_len - 1; i++)
                    {
                        ret += Convert.ToString(func_param[i]);
                    }
                    ret += ",";
                    return ret;
                }
                // Each char row is joined the same way, using its first func_param_len - 1 chars.
                // Rows are separated by ",\r\n,", so every row after the first starts with an
                // empty column, and the final row gets its closing comma after the loop.
                if (func_type == ParamType.CHAR)
                {
                    for (int i = 0; i < func_size / GetTypeSize() / func_param_len; i++)
                    {
                        if (i != 0)
                        {
                            ret += ",\r\n,";
                        }
                        for (int j = 0; j < func_param_len - 1; j++)
                        {
                            ret += Convert.ToString(func_param[i, j]);
                        }
                    }
                    ret += ",";
                    return ret;
                }
                // A numeric one-dimensional array goes on the line that holds the number, with a
                // comma after each value, for example "F0002,1,2,3,".
                if (func_size / GetTypeSize() <= func_param_len)
                {
                    for (int i = 0; i < func_param_len; i++)
                    {
                        ret += Convert.ToString(func_param[i]) + ",";
                    }
                    return ret;
                }
                // A numeric matrix puts one row per line. Each row after the first starts with
                // "\r\n," to leave column 0 empty, so SetParam(ParamType, List<string[]>) can read
                // row i back from param_data[i] starting at column 1.
                for (int i = 0; i < func_size / GetTypeSize() / func_param_len; i++)
                {
                    if (i > 0)
                    {
                        ret += "\r\n,";
                    }
                    for (int j = 0; j < func_param_len; j++)
                    {
                        ret += Convert.ToString(func_param[i, j]) + ",";
                    }
                }
                return ret;
            }
        }
    }
}
