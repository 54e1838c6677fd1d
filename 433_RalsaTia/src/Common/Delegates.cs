using System;
using RalsaTia.Data;

namespace RalsaTia.Common
{
    /// <summary>
    /// Members are numbered from 0 in order, so Const is the value of an unset field and reordering
    /// changes stored numbers.
    /// </summary>
    public enum EParamTypes
    {
        Const,
        Route,
        Operator,
        Register,
    }

    #region 有关Protocol的委托
    /// <summary>
    /// 请求委托
    /// </summary>
    /// <param name="source">请求者</param>
    /// <param name="withParams">数据</param>
    /// <returns>响应结果</returns>
    public delegate IResultData RequestDelegate(object source, params object[] withParams);
    /// <summary>
    /// 切片器委托
    /// </summary>
    /// <param name="buffers">切下来的缓冲区数据</param>
    public delegate void BuffersDelegate(string[] buffers);
    #endregion
    #region 有关ParamsDelegate
    /// <summary>
    /// 带有参数的源处理器
    /// </summary>
    /// <typeparam name="T">源类型</typeparam>
    /// <param name="source">源</param>
    /// <param name="withParams">参数</param>
    public delegate void SourceParamsHandler<in T>(T source, object[] withParams);
    /// <summary>
    /// 带有参数的泛型委托
    /// </summary>
    /// <typeparam name="T">源的类型</typeparam>
    /// <param name="source">源</param>
    /// <param name="withParams">参数</param>
    public delegate void ParamsDelegate<in T>(T source, params object[] withParams);
    /// <summary>
    /// 带有参数的泛型委托
    /// </summary>
    /// <param name="source">源</param>
    /// <param name="withParams">参数</param>
    public delegate void ParamsDelegate(Object source, params object[] withParams);
    /// <summary>
    /// 带参数的泛型委托
    /// </summary>
    /// <typeparam name="T">源类型</typeparam>
    /// <param name="source">源</param>
    /// <param name="withParams">参数</param>
    /// <returns>返回类型为object的泛型结果</returns>
    public delegate object ParamsFunc<in T>(T source, params object[] withParams);
    /// <summary>
    /// 带参数的泛型委托
    /// </summary>
    /// <param name="source">源</param>
    /// <param name="withParams">参数</param>
    /// <returns>返回类型为object的泛型结果</returns>
    public delegate object ParamsFunc(Object source, params object[] withParams);
    #endregion
    #region DataGrid相关委托
    /// <summary>
    /// 获取DataGrid控件在列上的设置的属性
    /// </summary>
    /// <typeparam name="T">DataGrid实体类型</typeparam>
    /// <param name="dataGrid">DataGrid实体</param>
    /// <param name="column">列数</param>
    /// <returns>属性或者设置的结果</returns>
    public delegate object GetDataGridColumnHeaderDelegate<in T>(T dataGrid, int column) where T:class;

    /// <summary>
    /// 设置DataGrid控件列标题
    /// </summary>
    /// <typeparam name="T">DataGrid实体类型</typeparam>
    /// <param name="dataGrid">DataGrid实体</param>
    /// <param name="column">列数</param>
    /// <param name="header">列标题</param>
    public delegate void SetDataGridColumnHeaderDelegate<in T>(T dataGrid, int column, object header) where T:class;
    /// <summary>
    /// 设置DataGrid控件列激活或冻结
    /// </summary>
    /// <typeparam name="T">DataGrid实体</typeparam>
    /// <param name="dataGrid">DataGrid实体</param>
    /// <param name="column">列数</param>
    /// <param name="isFreeze">冻结</param>
    public delegate void SetDataGridColumnReadonlyDelegate<in T>(T dataGrid, int column, bool isFreeze) where T:class;
    /// <summary>
    /// 获取DataGrid控件列激活状态
    /// </summary>
    /// <typeparam name="T">DataGrid实体</typeparam>
    /// <param name="dataGrid">DataGrid实体</param>
    /// <param name="column">列数</param>
    /// <returns>true表示冻结，false表示激活</returns>
    public delegate bool GetDataGridColumnReadonlyDelegate<in T>(T dataGrid, int column) where T:class;
    /// <summary>
    /// 获取DataGrid控件数据
    /// </summary>
    /// <typeparam name="T">DataGrid实体</typeparam>
    /// <param name="dataGrid">DataGrid实体</param>
    /// <param name="column">列数</param>
    /// <param name="row">行数</param>
    /// <returns>控件对应单元格数据</returns>
    public delegate object GetDataGridValueDelegate<in T>(T dataGrid, int column, int row) where T:class;
    /// <summary>
    /// 设置DataGrid控件数据
    /// </summary>
    /// <typeparam name="T">DataGrid实体</typeparam>
    /// <param name="dataGrid">DataGrid实体</param>
    /// <param name="column">列数</param>
    /// <param name="row">行数</param>
    /// <param name="value">值</param>
    public delegate void SetDataGridValueDelegate<in T>(T dataGrid, int column, int row, object value) where T:class;
    /// <summary>
    /// 设置DataGrid控件列容器大小
    /// </summary>
    /// <typeparam name="T">DataGrid实体类型</typeparam>
    /// <param name="dataGrid">DataGrid实体</param>
    /// <param name="column">列数</param>
    /// <param name="width">容器大小</param>
    public delegate void DataGridColumnWidthDelegate<in T>(T dataGrid, int column, int width) where T:class;
    /// <summary>
    /// 设置DataGrid控件的列大小以适应其内容
    /// </summary>
    /// <typeparam name="T">DataGrid实体类型</typeparam>
    /// <param name="dataGrid">DataGrid实体</param>
    /// <param name="column">列数</param>
    /// <param name="autoWidthMode">自动调整列宽的模式</param>
    public delegate void SetDataGridAutoColumnWidthDelegate<in T>(T dataGrid, int column, EDataGridColumnAutoWidthMode autoWidthMode) where T:class;
    #endregion
    #region 调色器相关委托
    /// <summary>
    /// 通知调色器生成Gamma
    /// </summary>
    /// <param name="parameters">调色器的参数数组</param>
    /// <param name="gamma">Gamma</param>
    /// <returns>成功返回true,异常返回false</returns>
    public delegate bool GetGammaDelegate(out Gamma gamma, params decimal[] parameters);
    /// <summary>
    /// 设置IC调色后的Gamma
    /// </summary>
    /// <param name="gamma">Gamma</param>
    /// <returns>成功返回true,异常返回false</returns>
    public delegate bool SetGammaDelegate(Gamma gamma);
    #endregion
}
