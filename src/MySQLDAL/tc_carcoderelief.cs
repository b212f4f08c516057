/*
 * Data access for the tc_carcoderelief table, built on DalBase. Add passes a model straight
 * through to the shared Insert.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:tc_carcoderelief
    /// </summary>
    public class tc_carcoderelief : DalBase<DormeVo.Model.tc_carcoderelief>, DormeVo.IDAL.Itc_carcoderelief
    {
        /// <summary>
        /// Passes the table name and its RecordID key column to DalBase.
        /// </summary>
        public tc_carcoderelief() : base("tc_carcoderelief", "RecordID")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(DormeVo.Model.tc_carcoderelief model)
        {
            // Callers receive Insert's integer result unchanged.
            return Insert(model);
        }
    }
}
