using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Monitor.DB.Shared
{
    /// <summary>
    /// 数据库访问器接口
    /// </summary>
    public interface IDBAccesser<TModel>
    {
        /// <summary>
        /// 查询一个模型
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        TModel GetModel(Expression<Func<TModel, bool>> where);



        /// <summary>
        /// 查询模型列表
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        IEnumerable<TModel> GetModels(Expression<Func<TModel, bool>> where);



        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        int Delete(Expression<Func<TModel, bool>> where);



        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        bool Insert(TModel model);
        /// <summary>
        /// This overload binds only to a List; other IEnumerable collections must be converted
        /// first or they will not compile against it.
        /// </summary>
        bool Insert(List<TModel> models);



        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        bool Update(TModel model);
        /// <summary>
        /// This overload also binds only to a List. A single-model call picks the Update(TModel)
        /// overload above instead.
        /// </summary>
        bool Update(List<TModel> model);

        


        /// <summary>
        /// 执行事务操作
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        bool RunTransaction(Action action);
    }
}
