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
                        BaseModel.ModelParam<byte> data_a = (BaseModel.ModelParam<byte>)param;
                        line = data_a.GetSaveLine();
                        break;
                    case ParamType.SBYTE:
                        BaseModel.ModelParam<sbyte> data_b = (BaseModel.ModelParam<sbyte>)param;
                        line = data_b.GetSaveLine();
                        break;
                    case ParamType.SHORT:
                        BaseModel.ModelParam<Int16> data_c = (BaseModel.ModelParam<Int16>)param;
                        line = data_c.GetSaveLine();
                        break;
                    case ParamType.USHORT:
                        BaseModel.ModelParam<UInt16> data_d = (BaseModel.ModelParam<UInt16>)param;
                        line = data_d.GetSaveLine();
                        break;
                    case ParamType.CHAR:
                        BaseModel.ModelParam<char> data_e = (BaseModel.ModelParam<char>)param;
                        line = data_e.GetSaveLine();
                        break;
                    case ParamType.LONG:
                        BaseModel.ModelParam<Int32> data_f = (BaseModel.ModelParam<Int32>)param;
                        line = data_f.GetSaveLine();
                        break;
                    case ParamType.ULONG:
                        BaseModel.ModelParam<UInt32> data_g = (BaseModel.ModelParam<UInt32>)param;
                        line = data_g.GetSaveLine();
                        break;
                    case ParamType.EPERRDAT:
                        BaseModel.HistoryParam data_h = (BaseModel.HistoryParam)param;
                        line = data_h.GetSaveLine();
                        break;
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
                int id = int.Parse(item[0][0].Remove(0, 1));
                BaseModel.BaseParam param;
                dictionary.TryGetValue(id, out param);
                switch (param.func_type)
                {
                    case ParamType.BYTE:
                        BaseModel.ModelParam<byte> data_a = (BaseModel.ModelParam<byte>)param;
                        data_a.SetParam(param.func_type, item);
                        break;
                    case ParamType.SBYTE:
                        BaseModel.ModelParam<sbyte> data_b = (BaseModel.ModelParam<sbyte>)param;
                        data_b.SetParam(param.func_type, item);
                        break;
                    case ParamType.SHORT:
                        BaseModel.ModelParam<Int16> data_c = (BaseModel.ModelParam<Int16>)param;
                        data_c.SetParam(param.func_type, item);
                        break;
                    case ParamType.USHORT:
                        BaseModel.ModelParam<UInt16> data_d = (BaseModel.ModelParam<UInt16>)param;
                        data_d.SetParam(param.func_type, item);
                        break;
                    case ParamType.CHAR:
                        BaseModel.ModelParam<char> data_e = (BaseModel.ModelParam<char>)param;
                        data_e.SetParam(param.func_type, item);
                        break;
                    case ParamType.LONG:
                        BaseModel.ModelParam<Int32> data_f = (BaseModel.ModelParam<Int32>)param;
                        data_f.SetParam(param.func_type, item);
                        break;
                    case ParamType.ULONG:
                        BaseModel.ModelParam<UInt32> data_g = (BaseModel.ModelParam<UInt32>)param;
                        data_g.SetParam(param.func_type, item);
                        break;
                    case ParamType.EPERRDAT:
                        BaseModel.HistoryParam data_h = (BaseModel.HistoryParam)param;
                        data_h.SetParam(item); 
                        break;
                    default:
                        break;
                }
            }
            ResetFunctionRegister();
        }
        private void CreateFuncList(string path, ref List<List<string[]>> func_list)
        {
            string[] lines = File.ReadAllLines(path);

            // Version
            string[] str = lines[0].Split(',');
            if (str[0].CompareTo("LM3 firmware Ver.") != 0)
            {
                return;
            }
            string[] ver_str = str[1].Split('.');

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
