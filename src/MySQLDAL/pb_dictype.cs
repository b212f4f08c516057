/*
 * Writes reduction-kind (JMKind) entries into the pb_dictype dictionary without duplicating an
 * existing value.
 */
using System;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:pb_dictype 字典
    /// </summary>
    public class pb_dictype : DormeVo.IDAL.Ipb_dictype
    {
        /// <summary>
        /// 写入减免种类(JMKind)的字典项, 已有时不再写
        /// </summary>
        public bool CreateJMKindDic(string name, string kind)
        {
            // The insert-select with "not exists" makes the check and the write a single
            // statement. A repeated kind inserts 0 rows and returns false.
            return DbHelperMySQL.ExecuteSql("insert into pb_dictype(DicType, DicValue, DicName) select 'JMKind', @kind, @name from dual"
                + " where not exists (select 1 from pb_dictype where DicType='JMKind' and DicValue=@kind)",
                DbHelperMySQL.Param("@kind", kind), DbHelperMySQL.Param("@name", name)) > 0;
        }
    }
}
