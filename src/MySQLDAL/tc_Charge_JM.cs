/*
 * Data access for reduction types in tc_Charge_JM, keyed on JMTypeId. Types are added singly,
 * saved in bulk from SAAS lists through SaveBySourceId, or given discount_key and discount_value
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:tc_Charge_JM
    /// </summary>
    public class tc_Charge_JM : DalBase<DormeVo.Model.tc_Charge_JM>, DormeVo.IDAL.Itc_Charge_JM
    {
        public tc_Charge_JM() : base("tc_Charge_JM", "JMTypeId")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(DormeVo.Model.tc_Charge_JM model)
        {
            return Insert(model);
        }

        /// <summary>
        /// 保存SAAS平台下发的减免类型(按 source_id 更新或增加)
        /// </summary>
        public bool DealBySAAS(List<DormeVo.Model.JM_SAAS> JM_list)
        {
            return SaveBySourceId(JM_list);
        }

        /// <summary>
        /// 设置减免的 discount_key 与 discount_value
        /// </summary>
        public bool SetJMKeyAndValue(int JMTypeId, int key, int value)
        {
            // Both columns are set in one update. The method returns false when no row has this
            // JMTypeId.
            return DbHelperMySQL.ExecuteSql("update tc_Charge_JM set discount_key=@key, discount_value=@value where JMTypeId=@id",
                P("@key", key), P("@value", value), P("@id", JMTypeId)) > 0;
        }
    }
}
