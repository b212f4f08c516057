/*
 * Tracks records queued for upload. The tc_usercrdtm_shsz_upload table holds IsUpload flags and
 * InOutRecordID values, while counts and pending maxima are read from view_sh_upload_inoutrecords.
 * The next-ID methods return a maximum plus 1, so the result can serve directly as the following
 * InOutRecordID.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DormeVo.MySQLDAL
{
    /// <summary>
    /// 数据访问类:tc_usercrdtm_shsz_upload
    /// </summary>
    public class tc_usercrdtm_shsz_upload : DalBase<DormeVo.Model.tc_usercrdtm_shsz_upload>, DormeVo.IDAL.Itc_usercrdtm_shsz_upload
    {
        public tc_usercrdtm_shsz_upload() : base("tc_usercrdtm_shsz_upload", "RecordID")
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(DormeVo.Model.tc_usercrdtm_shsz_upload model)
        {
            return Insert(model) > 0;
        }

        /// <summary>
        /// 更新一条记录的上传标志
        /// </summary>
        public bool UpdateIsUploadByRecordID(int recordID, bool isUpload)
        {
            // Sets the flag on one record through SetColumn. The overload below sets it on every
            // record the condition matches.
            return SetColumn("IsUpload", recordID, isUpload);
        }

        /// <summary>
        /// 更新符合条件的记录的上传标志
        /// </summary>
        public bool UpdateIsUploadByRecordID(string strWhere, bool isUpload)
        {
            // Returns true when at least one row changed.
            return DbHelperMySQL.ExecuteSql("update tc_usercrdtm_shsz_upload set IsUpload=@value" + Where(strWhere), P("@value", isUpload)) > 0;
        }

        /// <summary>
        /// 已存的最大出入场记录ID加1
        /// </summary>
        public int GetMaxInOutRecordID()
        {
            // Applies ifnull, then adds 1: an empty table gives 1, and a maximum of 41 gives 42.
            return Convert.ToInt32(DbHelperMySQL.GetSingle("select ifnull(max(InOutRecordID),0)+1 from tc_usercrdtm_shsz_upload"));
        }

        /// <summary>
        /// 已生成并上传的记录中最大出入场记录ID加1
        /// </summary>
        public int GetMaxInOutRecordIDBuilded()
        {
            // Only rows with IsUpload 1 count, so pending rows with higher IDs are ignored.
            return Convert.ToInt32(DbHelperMySQL.GetSingle("select ifnull(max(InOutRecordID),0)+1 from tc_usercrdtm_shsz_upload where IsUpload=1"));
        }

        /// <summary>
        /// 上传视图中符合条件的记录数
        /// </summary>
        public int Get_view_sh_upload_inoutrecordsCounts(string strWhere)
        {
            return Convert.ToInt32(DbHelperMySQL.GetSingle("select count(1) from view_sh_upload_inoutrecords" + Where(strWhere)));
        }

        /// <summary>
        /// 上传视图中符合条件且未上传的最大出入场记录ID, 没有时为0
        /// </summary>
        public int Get_view_sh_upload_inoutrecordsMaxBeforeUploadID(string strWhere)
        {
            string sql = "select ifnull(max(RecordID),0) from view_sh_upload_inoutrecords where IsUpload=0";
            // The condition is parenthesized after IsUpload=0 so that an or inside it keeps the
            // filter. With no pending row, the result is 0.
            if (!string.IsNullOrWhiteSpace(strWhere))
                sql += " and (" + strWhere + ")";
            return Convert.ToInt32(DbHelperMySQL.GetSingle(sql));
        }
    }
}
