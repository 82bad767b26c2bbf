/*
 * Two exception types, one for failures opening the database and one for failed queries, both
 * derived from ApplicationException.
 */
using System;

namespace ObraLio.DataLogic{
    //数据库打开异常
    public class DBOpenException:ApplicationException
    {
        public DBOpenException(){}
	    public DBOpenException(string message):base(message){}
        /// <summary>
        /// This overload keeps the underlying exception as InnerException, so its details and stack
        /// trace survive the wrap.
        /// </summary>
        public DBOpenException(string message,Exception inner) : base(message, inner){}
    }

    //数据库查询异常
    public class DBQueryException:ApplicationException
    {
	    public DBQueryException(){}
	    public DBQueryException(string message):base(message){}
        public DBQueryException(string message,Exception inner) : base(message, inner){}
    }		
}
