/*
 * Data access for pi_package, keyed on ID. Besides the DalBase operations, it can create the table
 * when the table is absent.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:pi_package
    /// </summary>
    public class pi_package : DalBase<DormeVo.Model.pi_package>, DormeVo.IDAL.Ipi_package
    {
        public pi_package() : base("pi_package", "ID")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(DormeVo.Model.pi_package model)
        {
            return Insert(model) > 0;
        }

        /// <summary>
        /// 表不存在时创建
        /// </summary>
        public void CreateTableIfNotExist()
        {
            // Creates only the ID key column. An existing table is not altered, so columns it
            // lacks stay missing.
            DbHelperMySQL.ExecuteSql("create table if not exists pi_package (ID int not null auto_increment primary key)");
        }
    }
}
