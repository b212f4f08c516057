/*
 * Business layer for entry/exit records kept for upload, with storage delegated to a factory-made
 * data-access object. Besides the usual add, update, delete and query calls, it sets the upload
 * flag for one record or for a where-clause set, and reads counts and maxima from an upload view.
 * It also finds a record by its entry/exit record ID to read its free-berth value.
 * GetFreeBerthByInOutRecordID calls GetModelByInOutRecordID, which calls GetModelList, so all
 * three share one where-clause query path.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DormeVo.IDAL;
using DormeVo.DALFactory;
using DormeVo.Model;
namespace DormeVo.BLL
{
	/// <summary>
	/// 多方通用 - 出入口记录
	/// </summary>
	public class tc_usercrdtm_shsz_upload
	{
		/// <summary>
		/// The single data-access object every method forwards to, created once per instance.
		/// </summary>
		private readonly DormeVo.IDAL.Itc_usercrdtm_shsz_upload dal=DormeVo.DALFactory.DataAccess.Createtc_usercrdtm_shsz_upload();
		public tc_usercrdtm_shsz_upload()
		{}
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            return dal.GetMaxId();
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int RecordID)
        {
            return dal.Exists(RecordID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(DormeVo.Model.tc_usercrdtm_shsz_upload model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(DormeVo.Model.tc_usercrdtm_shsz_upload model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int RecordID)
        {
            
            return dal.Delete(RecordID);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string RecordIDlist )
        {
            return dal.DeleteList(RecordIDlist );
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public DormeVo.Model.tc_usercrdtm_shsz_upload GetModel(int RecordID)
        {
            return dal.GetModel(RecordID);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public DormeVo.Model.tc_usercrdtm_shsz_upload GetModelByCache(int RecordID)
        {
            
            // Key is the table prefix plus the ID, e.g. ID 12 gives
            // "tc_usercrdtm_shsz_uploadModel-12".
            string CacheKey = "tc_usercrdtm_shsz_uploadModel-" + RecordID;
            object objModel = Maticsoft.Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                // A null result from the data layer is not cached, so lookups of a missing ID
                // always reach the store.
                objModel = dal.GetModel(RecordID);
                try
                {
                    if (objModel != null)
                    {
                        // The expiry is ModelCache minutes from now. Exceptions while reading the
                        // setting or caching are swallowed, and the loaded model is returned
                        // anyway.
                        int ModelCache = Maticsoft.Common.ConfigHelper.GetConfigInt("ModelCache");
                        Maticsoft.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            return (DormeVo.Model.tc_usercrdtm_shsz_upload)objModel;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<DormeVo.Model.tc_usercrdtm_shsz_upload> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Gives null when there is no dataset or no table, and an empty list when the table
            // has no rows.
            if (ds != null && ds.Tables.Count > 0)
            {
                return DataTableToList(ds.Tables[0]);

            }
            else
            {

                return null;
            }
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<DormeVo.Model.tc_usercrdtm_shsz_upload> DataTableToList(DataTable dt)
        {
            List<DormeVo.Model.tc_usercrdtm_shsz_upload> modelList = new List<DormeVo.Model.tc_usercrdtm_shsz_upload>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                DormeVo.Model.tc_usercrdtm_shsz_upload model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Rows the data layer maps to null are left out of the list.
                    model = dal.DataRowToModel(dt.Rows[n]);
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得全部数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            return GetList("");
        }        

        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 功能描述：修改某个ID的上传状态
        /// </summary>
        ///<param name="recordID"></param>
        ///<param name="isUpload"></param>
        public bool UpdateIsUploadByRecordID(int recordID, bool isUpload)
        {
            // Sets the upload flag on the one record with this ID; the boolean result is whatever
            // the data layer reports.
            return dal.UpdateIsUploadByRecordID(recordID, isUpload);
        }

        public bool UpdateIsUploadByRecordID(string strWhere, bool isUpload)
        {
            // Applies the same flag change to every record matched by the raw where text, instead
            // of to a single ID.
            return dal.UpdateIsUploadByRecordID(strWhere, isUpload);
        }

        /// <summary>
        /// 功能描述：得到真实最大的记录ID
        /// </summary>
        public int GetRealMaxInOutRecordID()
        {
            // Returns one less than the data layer's maximum, e.g. 101 becomes 100.
            return dal.GetMaxInOutRecordID() - 1;
        }

        public int GetRealMaxInOutRecordIDBuilded()
        {
            // Applies the same one-less adjustment to the data layer's built-record maximum.
            return dal.GetMaxInOutRecordIDBuilded() - 1;
        }

        public int Get_view_sh_upload_inoutrecordsCounts(string strWhere)
        {
           // Passes the where text straight to the data layer's count over the upload view.
           return dal.Get_view_sh_upload_inoutrecordsCounts(strWhere);
        }


        public DormeVo.Model.tc_usercrdtm_shsz_upload GetModelByInOutRecordID(int inOutRecordID)
        {
            DormeVo.Model.tc_usercrdtm_shsz_upload model = null;
            // The ID is appended as an integer to a where clause. If several rows match, only the
            // first returned is used, and null comes back when none match or the list is null.
            List<DormeVo.Model.tc_usercrdtm_shsz_upload> modelList = this.GetModelList(" InOutRecordID=" + inOutRecordID);
            if (modelList != null && modelList.Count > 0)
            {
                model = modelList[0];
            }
            return model;
        }


        public int GetFreeBerthByInOutRecordID(int inOutRecordID)
        {
            // Returns 0 when no record has this ID, so callers cannot tell a missing record from
            // one whose FreeBerth is 0.
            DormeVo.Model.tc_usercrdtm_shsz_upload model = GetModelByInOutRecordID(inOutRecordID);
            if (model != null)
            {
                return model.FreeBerth;
            }
            else
            {
                return 0;
            }
        }

        public int Get_view_sh_upload_inoutrecordsMaxBeforeUploadID(string strWhere)
        {
            // Forwards the where text to the data layer's maximum query over the upload view.
            return dal.Get_view_sh_upload_inoutrecordsMaxBeforeUploadID(strWhere);
        }
		#endregion  ExtensionMethod
	}
}
