/*
 * Client for command calls over a named pipe. It sends CommandRequest messages and returns the
 * ReturnValue carried by the CommandResponse. It maps three response ids to their types for
 * decoding. Its Request<T> override turns a FailureMessage from the server into a thrown
 * exception. The public overloads build a request from either a single call or a batch of
 * CommandData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using Brivono.Utils.Communication.CommandMessages;

namespace Brivono.Utils.Communication
{
    /// <summary>
    /// 命令客户端
    /// </summary>
    public class CommandClient : NamedPipeClient<RequestMessage, ResponseMessage>
    {
        /// <summary>
        /// 初始化命令客户端
        /// </summary>
        /// <param name="pipeName">管道名称</param>
        public CommandClient(string pipeName)
            : base(pipeName)
        {

        }

        /// <summary>
        /// 得到支持的响应消息类型
        /// </summary>
        protected override IDictionary<int, Type> GetSupportedResponseMessages()
        {
            // These ids decide which concrete type the MessageReader builds for each incoming
            // reply. A reply whose id is not listed here cannot be decoded.
            return new Dictionary<int, Type>
            {
                { (int)ResponseMessageId.Failure, typeof(FailureMessage) },
                { (int)ResponseMessageId.Command, typeof(CommandResponse) },
                { (int)ResponseMessageId.StopResponse, typeof(StopResponseMessage) }
            };
        }

        #region General Request Methods
        /// <summary>
        /// 请求
        /// </summary>
        /// <typeparam name="T">响应类型</typeparam>
        /// <param name="request">请求</param>
        protected override T Request<T>(RequestMessage request)
        {
            ResponseMessage response = base.Request<ResponseMessage>(request);

            if (response.MessageType == ResponseMessageId.Failure)
            {
                // The server's exception, carried inside the FailureMessage, is rethrown here on
                // the client side.
                throw (response as FailureMessage).Error;
            }

            // The as cast returns null when the reply is not a T, for example a
            // StopResponseMessage when T is CommandResponse.
            return response as T;
        }
        #endregion


        #region Command Requests
        /// <summary>
        /// 请求
        /// </summary>
        /// <param name="interfaceName">接口</param>
        /// <param name="command">命令</param>
        /// <param name="commandType">命令类型</param>
        /// <param name="args">参数</param>
        public virtual object Request(string interfaceName, string command, CommandType commandType, params object[] args)
        {
            var req = new CommandRequest(interfaceName, command, commandType, args);
            // Failures have already been converted into exceptions by the override above, so res
            // here is a command reply.
            var res = Request<CommandResponse>(req);
            return res.ReturnValue;
        }
        /// <summary>
        /// 请求
        /// </summary>
        /// <param name="commands">命令</param>
        public virtual object Request(params CommandData[] commands)
        {
            var req = new CommandRequest(commands);
            var res = Request<CommandResponse>(req);
            return res.ReturnValue;
        }
        /// <summary>
        /// 请求
        /// </summary>
        /// <typeparam name="T">泛型类型</typeparam>
        /// <param name="commands">命令</param>
        /// <returns>执行结果</returns>
        public virtual T Request<T>(params CommandData[] commands)
        {
            var req = new CommandRequest(commands);
            var res = Request<CommandResponse>(req);
            // When the request is a batch, the server returns the result of the last command only.
            // A null ReturnValue cast to a value type T throws NullReferenceException, and a value
            // of another type throws InvalidCastException.
            return (T)res.ReturnValue;
        }
        #endregion
    }
}
