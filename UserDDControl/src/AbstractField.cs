/*
 * Holds one field's metadata (name, owner, number, Guid, type name) plus a type object, and
 * persists them through UDDDal.SaveUDDMeta. The type object is stored as bytes: Save packs it with
 * BinaryFormatter, and UnpackFromBytes turns the bytes back into it, reading an empty array as
 * StringType. Deserialization goes through the nested FieldTypeBinder, which resolves only types
 * from this assembly and a fixed set of basic system types. Pack and unpack failures show a
 * localized message and write to the error log, which is static and shared by every instance.
 */
using System;
using System.IO;
using System.Text;
using System.Reflection;
using System.Windows.Forms;

using System.Data;
using System.Data.SqlClient;

using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using CommonLibrary;

using DBLibrary;
using DBLibrary.DAL;
using System.Threading;

namespace UserDDControl
{
    //抽象类型,它是字段结构的基础模块
    public class AbstractField
    {
        /// <summary>
        /// 字段类型
        /// </summary>
        private object _type_object;

        /// <summary>
        /// 字段名称
        /// </summary>
        private string _field_name;

        /// <summary>
        /// 字段所属的对象名称
        /// </summary>
        private string _owner_class;

        /// <summary>
        /// 字段在数据库中的编号
        /// </summary>
        private int _number;

        /// <summary>
        /// 字段Guid 系统为对象自动生成，用户不可见修改
        /// </summary>
        private Guid _field_guid;

        /// <summary>
        /// 字段类型名称
        /// </summary>
        private string _type_name;

        /// <summary>
        /// 错误处理
        /// </summary>
        private static ErrorHandler _error = new ErrorHandler();

        /// <summary>
        /// 数据访问层
        /// </summary>
        private UDDDal _dal = new UDDDal();

        public AbstractField()
        {
            // Each construction sets the calling thread's UI culture to LocalManager's current
            // culture, so the change affects every later culture-dependent lookup on that thread,
            // not only this object's.
            System.Threading.Thread.CurrentThread.CurrentUICulture = CommonLibrary.LocalManager.CurrentCulture;
        }

        /// <summary>
        /// 字段名称
        /// </summary>
        public string FieldName
        {
            get { return _field_name; }
            set { _field_name = value; }
        }

        /// <summary>
        /// 字段所属类名称
        /// </summary>
        public string OwnerClass
        {
            get { return _owner_class; }
            set { _owner_class = value; }
        }

        /// <summary>
        /// 字段编号
        /// </summary>
        public int Number
        {
            get { return _number; }
            set { _number = value; }
        }

        /// <summary>
        /// 字段Guid
        /// </summary>
        public Guid FieldGuid
        {
            get { return _field_guid; }
            set { _field_guid = value; }
        }

        /// <summary>
        /// 字段类型名称
        /// </summary>
        public string TypeName
        {
            get { return _type_name; }
            set { _type_name = value; }
        }

        /// <summary>
        /// 字段类型属性
        /// </summary>
        public object TypeObject
        {
            get { return _type_object; }
            set { _type_object = value; }
        }

        /// <summary>
        /// 将字段信息打包成字节数组
        /// </summary>
        public byte[] PackIntoBytes()
        {
            // Starts empty so that a failed serialization returns a zero-length array, which
            // UnpackFromBytes later reads as StringType.
            byte[] buffer = new byte[0];
            MemoryStream memoryStream = new MemoryStream();
            try
            {
                BinaryFormatter b_formatter = new BinaryFormatter();
                b_formatter.Serialize(memoryStream, _type_object);
                buffer = memoryStream.ToArray();
            }
            catch (Exception e)
            {
                CommonLibrary.ShowMessage.Error(CommonLibrary.LocalManager.GetString("UnknownError"),
                                               MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                
                // The exception is shown to the user and logged but not rethrown, so the caller
                // only sees the empty buffer.
                _error.LogWrite(e, DateTime.Now);
            }
            finally
            {
                memoryStream.Close();
            }
            return buffer;
        }

        /// <summary>
        /// 解包出字段类型
        /// </summary>
        public void UnpackFromBytes(byte[] parameters_info)
        {
            // An empty array means no type was stored, as when Save ran with a null TypeObject.
            if (parameters_info.Length == 0)
            {
                _type_object = new StringType();//空默认为字符串类型
            }
            else
            {
                MemoryStream memoryStream = new MemoryStream();
                try
                {
                    memoryStream.Write(parameters_info, 0, parameters_info.Length);
                    // Write leaves the position at the end of the stream, so it must be rewound or
                    // Deserialize would start reading at the end.
                    memoryStream.Position = 0;
                    BinaryFormatter b_formatter = new BinaryFormatter();
                    // The binder is set before Deserialize so that every type named in the stream
                    // passes through BindToType.
                    b_formatter.Binder = new FieldTypeBinder();
                    _type_object = b_formatter.Deserialize(memoryStream);
                }
                catch (Exception e)
                {
                    CommonLibrary.ShowMessage.Error(CommonLibrary.LocalManager.GetString("UnknownError"),
                                                    MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                    // On failure _type_object keeps whatever value it had before the call.
                    _error.LogWrite(e, DateTime.Now);
                }
                finally
                {
                    memoryStream.Close();
                }
            }
        }

        /// <summary>
        /// 字段信息存档到数据集
        /// </summary>
        public bool Save()
        {
            try
            {
                bool rst = false;
                byte[] buffer = new byte[0];
                // With no type object the buffer stays empty, so the stored field later unpacks as
                // StringType.
                if (_type_object != null)
                    buffer = PackIntoBytes();
                // The result comes directly from the data layer, and any exception here makes Save
                // return false instead.
                rst = _dal.SaveUDDMeta(_field_guid, _owner_class, _number, _field_name, _type_name, buffer);
                return rst;
            }
            catch(Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// 只允许反序列化字段类型所在程序集中的类型及系统程序集中的基本类型
        /// </summary>
        private sealed class FieldTypeBinder : SerializationBinder
        {
            private static readonly Assembly FieldAssembly = typeof(AbstractField).Assembly;

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Only the short name is compared, ignoring version, culture and key, so
                // "mscorlib, Version=..., Culture=..." becomes "mscorlib".
                string shortName = new AssemblyName(assemblyName).Name;
                if (shortName != FieldAssembly.GetName().Name
                    && shortName != "mscorlib"
                    && shortName != "System")
                {
                    throw new SerializationException("Type not allowed: " + typeName);
                }
                // Type.GetType returns null for an unresolvable name, and IsAllowed rejects null,
                // so unknown types also throw.
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (!IsAllowed(type))
                {
                    throw new SerializationException("Type not allowed: " + typeName);
                }
                return type;
            }

            private static bool IsAllowed(Type type)
            {
                if (type == null)
                    return false;
                // Arrays are judged by their element type, so int[][] recurses twice before
                // reaching int.
                if (type.IsArray)
                    return IsAllowed(type.GetElementType());
                if (type.IsGenericType)
                {
                    Type definition = type.GetGenericTypeDefinition();
                    // The generic definition must be List<>, Nullable<> or come from this
                    // assembly, and then each type argument is checked recursively: List<Guid>
                    // passes, but Dictionary<string,int> fails on its definition.
                    if (definition != typeof(List<>) && definition != typeof(Nullable<>)
                        && definition.Assembly != FieldAssembly)
                        return false;
                    foreach (Type argument in type.GetGenericArguments())
                    {
                        if (!IsAllowed(argument))
                            return false;
                    }
                    return true;
                }
                if (type.Assembly == FieldAssembly)
                    return !typeof(Delegate).IsAssignableFrom(type);
                // Types outside this assembly are accepted only if they are primitives, enums,
                // string, decimal, DateTime, TimeSpan or Guid, which also admits enums from
                // mscorlib or System.
                return type.IsPrimitive || type.IsEnum
                    || type == typeof(string) || type == typeof(decimal)
                    || type == typeof(DateTime) || type == typeof(TimeSpan)
                    || type == typeof(Guid);
            }
        }
    }
}
