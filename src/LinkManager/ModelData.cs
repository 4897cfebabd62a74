/*
 * Saves and loads the inherited parameter set as comma-separated text. CreateSaveLines asks each
 * parameter in the inherited list for its own save line, casting it according to its func_type.
 * ReadModelData has CreateFuncList check the file's header lines, store the version in ver_a and
 * ver_b, and group the body rows by function. Each group is then matched by number through the
 * inherited dictionary and handed to that parameter's SetParam, after which ResetFunctionRegister
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace LinkManager
{
    public class ModelData : M12ModelRecord
    {
        public M12ModelRecord model_data = new M12ModelRecord();
        public List<string> save_lines = new List<string>();

        /// <summary>
        /// Save User Program Data
        /// </summary>
        /// <param name="lines"> Save Lines </param>
        public void CreateSaveLines(ref List <string> lines)
        {
            string line;
            // A null list is replaced and an existing one is cleared, so the output holds exactly
            // one line per parameter, in list order.
            if (lines == null)
            {
                lines = new List <string>();
            }
            lines.Clear();
            for (int i = 0; i < list.Count; i++)
            {
                BaseModel.BaseParam param = (BaseModel.BaseParam)list[i];
                
                switch(param.func_type)
                {
                    case ParamType.BYTE:
                        line = ((BaseModel.ModelParam<byte>)param).GetSaveLine();
                        break;
                    case ParamType.SBYTE:
                        line = ((BaseModel.ModelParam<sbyte>)param).GetSaveLine();
                        break;
                    case ParamType.SHORT:
                        line = ((BaseModel.ModelParam<Int16>)param).GetSaveLine();
                        break;
                    case ParamType.USHORT:
                        line = ((BaseModel.ModelParam<UInt16>)param).GetSaveLine();
                        break;
                    case ParamType.CHAR:
                        line = ((BaseModel.ModelParam<char>)param).GetSaveLine();
                        break;
                    case ParamType.LONG:
                        line = ((BaseModel.ModelParam<Int32>)param).GetSaveLine();
                        break;
                    case ParamType.ULONG:
                        line = ((BaseModel.ModelParam<UInt32>)param).GetSaveLine();
                        break;
                    case ParamType.EPERRDAT:
                        line = ((BaseModel.HistoryParam)param).GetSaveLine();
                        break;
                    // Unknown types still add an empty line, which keeps line positions aligned
                    // with list indices.
                    default:
                        line = "";
                        break;
                }
                lines.Add(line);
            }
        }

        public void ReadModelData(string path)
        {
            List <List <string[]>> func_list = new List<List<string[]>>();
            CreateFuncList(path, ref func_list);

            foreach (List<string[]> item in func_list)
            {
                // The function number is the first cell of the group's first row with its first
                // character removed, so "F12" yields 12.
                int id = int.Parse(item[0][0].Remove(0, 1));
                BaseModel.BaseParam param;
                dictionary.TryGetValue(id, out param);
                switch (param.func_type)
                {
                    // Each case casts to the generic type that matches the parameter's declared
                    // type before handing over every row of the group.
                    case ParamType.BYTE:
                        ((BaseModel.ModelParam<byte>)param).SetParam(param.func_type, item);
                        break;
                    case ParamType.SBYTE:
                        ((BaseModel.ModelParam<sbyte>)param).SetParam(param.func_type, item);
                        break;
                    case ParamType.SHORT:
                        ((BaseModel.ModelParam<Int16>)param).SetParam(param.func_type, item);
                        break;
                    case ParamType.USHORT:
                        ((BaseModel.ModelParam<UInt16>)param).SetParam(param.func_type, item);
                        break;
                    case ParamType.CHAR:
                        ((BaseModel.ModelParam<char>)param).SetParam(param.func_type, item);
                        break;
                    case ParamType.LONG:
                        ((BaseModel.ModelParam<Int32>)param).SetParam(param.func_type, item);
                        break;
                    case ParamType.ULONG:
                        ((BaseModel.ModelParam<UInt32>)param).SetParam(param.func_type, item);
                        break;
                    case ParamType.EPERRDAT:
                        ((BaseModel.HistoryParam)param).SetParam(item); 
                        break;
                    default:
                        break;
                }
            }
            // This runs after the groups are applied, even when a header check stopped the parse
            // and no group was read.
            ResetFunctionRegister();
        }
        private void CreateFuncList(string path, ref List<List<string[]>> func_list)
        {
            string[] lines = File.ReadAllLines(path);

            // Version
            string[] str = lines[0].Split(',');
            // Any failed header check returns with func_list unchanged, so ReadModelData applies
            // nothing; the version is already stored if only a later check fails.
            if (str[0].CompareTo("LM3 firmware Ver.") != 0)
            {
                return;
            }
            string[] ver_str = str[1].Split('.');

            // A version cell of "3.10" is parsed into 3 and 10.
            ver_a = Byte.Parse(ver_str[0]);
            ver_b = Byte.Parse(ver_str[1]);

            // Model No.
            str = lines[1].Split(',');
            if (str[0].CompareTo("MODEL No.") != 0)
            {
                return;
            }

            // Title
            str = lines[3].Split(',');
            if (str.Length < 2)
            {
                return;
            }
            if(str[0].CompareTo("Func No.") != 0)
            {
                return;
            }
            if (str[1].CompareTo("Parameter") != 0)
            {
                return;
            }

            List<string[]> func = new List<string[]>();
            // A row with a non-empty first cell starts a new group, and a row with an empty first
            // cell is a continuation of the current group. For example, rows "F1,…", ",…" and
            // "F2,…" form a two-row group and a one-row group.
            for (int i = 4; i < lines.Count(); i++)
            {
                str = lines[i].Split(',');
                if (str[0].CompareTo("") == 0)
                {
                    func.Add(str);
                }
                else 
                {
                    if (func.Count > 0)
                    {
                        func_list.Add(func);
                        func = new List<string[]>();
                    }
                    func.Add(str);
                }
            }

            // The last group is added here, since no following head row closed it.
            if(func.Count > 0)
            {
                func_list.Add(func);
            }
        }

        public ModelData()
        {
        }
    }
}
