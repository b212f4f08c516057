/*
 * Data access for pb_public_param, keyed on recordid, that adds name-based reading and writing of
 * parameter values to the DalBase operations.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:pb_public_param
    /// </summary>
    public class pb_public_param : DalBase<DormeVo.Model.pb_public_param>, DormeVo.IDAL.Ipb_public_param
    {
        public pb_public_param() : base("pb_public_param", "recordid")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(DormeVo.Model.pb_public_param model)
        {
            return Insert(model) > 0;
        }

        /// <summary>
        /// 按参数名取值, bRet 为是否存在该参数
        /// </summary>
        public string GetValueByName(string name, out bool bRet)
        {
            DataSet ds = DbHelperMySQL.Query("select param_value from pb_public_param where param_name=@name limit 1", P("@name", name));
            // Only the first matching row is read. An unknown name gives bRet false and an empty
            // string, so bRet is the only way to tell a missing parameter from an empty value.
            bRet = ds.Tables[0].Rows.Count > 0;
            return bRet ? ds.Tables[0].Rows[0][0].ToString() : "";
        }

        /// <summary>
        /// 按参数名设值
        /// </summary>
        public bool SetValueByName(string name, string value)
        {
            // This only updates existing rows. An unknown name creates nothing and returns false.
            return DbHelperMySQL.ExecuteSql("update pb_public_param set param_value=@value where param_name=@name", P("@value", value), P("@name", name)) > 0;
        }
    }
}
