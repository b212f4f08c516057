/*
 * Data access for tc_dictionaryconvert. Besides Add, it looks up one conversion row by the pair of
 * ConvertName and OldValue.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:tc_dictionaryconvert
    /// </summary>
    public class tc_dictionaryconvert : DalBase<DormeVo.Model.tc_dictionaryconvert>, DormeVo.IDAL.Itc_dictionaryconvert
    {
        public tc_dictionaryconvert() : base("tc_dictionaryconvert", "RecordId")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(DormeVo.Model.tc_dictionaryconvert model)
        {
            // A positive Insert result means true.
            return Insert(model) > 0;
        }

        /// <summary>
        /// 按转换名称与原值取得转换记录
        /// </summary>
        public DormeVo.Model.tc_dictionaryconvert GetModelByNameAndoldValue(string ConvertName, string OldValue)
        {
            // Both conditions must match, so a name with several OldValue rows finds only the row
            // whose OldValue is given.
            return GetModelWhere("ConvertName=@name and OldValue=@old", P("@name", ConvertName), P("@old", OldValue));
        }
    }
}
