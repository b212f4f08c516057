/*
 * Forwards create, update, delete, existence and read calls for tc_flashcardchargeinfo records to
 * a data-access object made by the factory, and this class adds no caching. GetModelList returns
 * null when the DAL gives no DataSet or no table. Otherwise it converts the first table through
 * DataTableToList, which maps each row through the DAL and skips rows that map to null.
 */
using System.Data;
using System.Collections.Generic;
using Maticsoft.Common;
using DormeVo.Model;
namespace DormeVo.BLL
{
	/// <summary>
	/// tc_flashcardchargeinfo
	/// </summary>
	public class tc_flashcardchargeinfo
	{
		/// <summary>
		/// Created once per instance by the factory and shared by every method of this class.
		/// </summary>
		private readonly DormeVo.IDAL.Itc_flashcardchargeinfo dal = DormeVo.DALFactory.DataAccess.Createtc_flashcardchargeinfo();
		public tc_flashcardchargeinfo()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int RecordId)
		{
			return dal.Exists(RecordId);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(DormeVo.Model.tc_flashcardchargeinfo model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(DormeVo.Model.tc_flashcardchargeinfo model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int RecordId)
		{
			
			return dal.Delete(RecordId);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string RecordIdlist )
		{
			// RecordIdlist is a single string handed to the DAL as is, so the DAL defines how the
			// ids in it are separated.
			return dal.DeleteList(RecordIdlist );
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public DormeVo.Model.tc_flashcardchargeinfo GetModel(int RecordId)
		{
			
			return dal.GetModel(RecordId);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得对象列表
		/// </summary>
		public List<DormeVo.Model.tc_flashcardchargeinfo> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Guards against a missing DataSet or table by returning null, so callers must check
			// for null as well as for an empty list.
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
		/// 将DataTable转换成对象集合
		/// </summary>
		public List<DormeVo.Model.tc_flashcardchargeinfo> DataTableToList(DataTable dt)
		{
			List<DormeVo.Model.tc_flashcardchargeinfo> modelList = new List<DormeVo.Model.tc_flashcardchargeinfo>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				DormeVo.Model.tc_flashcardchargeinfo model;
				for (int n = 0; n < rowsCount; n++)
				{
					// The DAL's row mapper decides how columns become properties, and a null
					// result skips the row.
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
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// Uses the same path as GetList, with an empty filter string.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
