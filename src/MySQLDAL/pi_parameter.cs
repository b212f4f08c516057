/*
 * Data access for pi_parameter, keyed on RecordID. It can create the table when absent and list
 * the distinct parent names of matching parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:pi_parameter
    /// </summary>
    public class pi_parameter : DalBase<DormeVo.Model.pi_parameter>, DormeVo.IDAL.Ipi_parameter
    {
        public pi_parameter() : base("pi_parameter", "RecordID")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(DormeVo.Model.pi_parameter model)
        {
            return Insert(model) > 0;
        }

        /// <summary>
        /// 表不存在时创建
        /// </summary>
        public void CreateTableIfNotExist()
        {
            // An existing table is left unchanged, so this does not add ParentName to a table
            // created without it.
            DbHelperMySQL.ExecuteSql("create table if not exists pi_parameter (RecordID int not null auto_increment primary key, ParentName varchar(255) null)");
        }

        /// <summary>
        /// 符合条件的参数的父名称(不重复)
        /// </summary>
        public List<string> GetPossibleParentName(string strWhere)
        {
            // distinct drops repeated names. A NULL ParentName becomes an empty string, because
            // DBNull.ToString returns an empty string.
            DataSet ds = DbHelperMySQL.Query("select distinct ParentName from pi_parameter" + Where(strWhere));
            List<string> names = new List<string>();
            foreach (DataRow row in ds.Tables[0].Rows)
                names.Add(row[0].ToString());
            return names;
        }
    }
}
