/*
 * Data access for pi_client, keyed on RecordID. Besides the DalBase operations, it can create the
 * table when the table is absent.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:pi_client
    /// </summary>
    public class pi_client : DalBase<DormeVo.Model.pi_client>, DormeVo.IDAL.Ipi_client
    {
        public pi_client() : base("pi_client", "RecordID")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(DormeVo.Model.pi_client model)
        {
            return Insert(model) > 0;
        }

        /// <summary>
        /// 表不存在时创建
        /// </summary>
        public void CreateTableIfNotExist()
        {
            // Creates only the RecordID key column. If the table already exists, its columns are
            // left exactly as they are.
            DbHelperMySQL.ExecuteSql("create table if not exists pi_client (RecordID int not null auto_increment primary key)");
        }
    }
}
