using System.Net;

namespace Maker.Model
{
    /// <summary>
    /// 封装返回的数据
    /// </summary>
    public class TaskResult<T> : TaskResult
    {
        /// <summary>
        /// Payload of the reply; it is left at its default when the call does not succeed.
        /// </summary>
        public T Data { get; set; }
    }

    /// <summary>
    /// Reply wrapper; PageMata is only meaningful for paged queries, and Code is separate from
    /// Success.
    /// </summary>
    public class TaskResult
    {
        public bool Success { get; set; }

        public string Msg { get; set; }

        /// <summary>
        /// 状态码
        /// </summary>
        public HttpStatusCode Code { get; set; }

        /// <summary>
        /// 分页信息
        /// </summary>
        public TaskResultPage PageMata { get; set; }
    }

    /// <summary>
    /// Paging details of a reply; PageIndex is counted the same way the server counts it.
    /// </summary>
    public class TaskResultPage
    {
        /// <summary>
        /// 页数
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// 每页大小
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// 总条数
        /// </summary>
        public int Total { get; set; }
    }
}
