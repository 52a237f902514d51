/*
 * Serves one service object over a named pipe by turning each CommandRequest into reflection calls
 * on that object. The NamedPipeServer base calls processMessage for each request. That method
 * dispatches on the message id, runs the request's commands in order, and converts every exception
 * into a FailureMessage, so the client always gets a reply. Execute picks the target type, either
 * the service's runtime type or one of its interfaces by name, and calls InvokeMember as a method
 * call, a property get or a property set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Common.Logging;
using Brivono.Utils.Communication;
using Brivono.Utils.Communication.CommandMessages;

namespace Brivono.Utils.Communication
{
    /// <summary>
    /// 命令服务
    /// </summary>
    /// <typeparam name="T">服务类型</typeparam>
	public abstract class CommandServer<T> : NamedPipeServer<RequestMessage, ResponseMessage>
    {
        /// <summary>
        /// 日志
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 服务实例
        /// </summary>
        protected readonly T service;

        /// <summary>
        /// 初始化命令服务
        /// </summary>
        /// <param name="service">服务实例</param>
        /// <param name="pipeName">管道名称</param>
        /// <param name="maxNumberOfServerInstances">最大连接数</param>
        public CommandServer(T service, string pipeName, int maxNumberOfServerInstances)
            : base(pipeName, maxNumberOfServerInstances)
        {
            // The same instance is shared by every client connection and therefore by every
            // request thread.
            this.service = service;
        }

        /// <summary>
        /// 得到支持的请求消息类型
        /// </summary>
        protected override IDictionary<int, Type> GetSupportedRequestMessages()
        {
            // StopRequest is listed so that it can be decoded. processMessageCallback has no case
            // for it, however, so it is answered with a FailureMessage built from the
            // NotSupportedException.
            return new Dictionary<int, Type>
            {
                { (int)RequestMessageId.Command, typeof(CommandRequest) },
                { (int)RequestMessageId.StopRequest, typeof(StopRequestMessage) }
            };
        }

        /// <summary>
        /// 处理客户端消息
        /// </summary>
        /// <param name="threadId">线程ID</param>
        /// <param name="request">Request message</param>
        protected override ResponseMessage processMessage(int threadId, RequestMessage request)
        {
            ResponseMessage response = null;

            // A CommandException keeps its own message. Any other exception becomes a new
            // CommandException whose text gives the type name and message; for example, a
            // FormatException "bad" is reported with "[TYPE=FormatException MESSAGE=bad]". The
            // original stack and inner exception are not carried over.
            try
            {
                // Invoke derived type overridable method to process request.
                response = processMessageCallback(threadId, request);

                // Sanity check
                if (response == null)
                    throw new CommandException("服务消息处理出错，响应为空");
            }
            catch (CommandException cex)
            {
                // Caught known command exception, encapsulate in failure response
                response = new FailureMessage(cex);
            }
            catch (Exception ex)
            {
                // Caught unknown exception, encapsulate in failure response
                response = new FailureMessage(new CommandException(string.Format("发生未知错误 [TYPE={0} MESSAGE={1}]", ex.GetType().Name, ex.Message)));
            }

            return response;
        }

        /// <summary>
        /// 过程消息
        /// </summary>
        /// <param name="threadId">线程ID</param>
        /// <param name="request">请求</param>
        private ResponseMessage processMessageCallback(int threadId, RequestMessage request)
        {
            ResponseMessage response = null;

            RequestMessageId id = request.MessageType;
            // Only the Command id is executed. Every other id throws and ends up as a
            // FailureMessage.
            switch (id)
            {
                case RequestMessageId.Command:
                    response = processMessage(threadId, request as CommandRequest);
                    break;

                default:
                    throw new NotSupportedException("消息类型不受支持。");
            }

            return response;
        }

        /// <summary>
        /// 处理请求
        /// </summary>
        /// <param name="threadId">线程ID</param>
        /// <param name="request">请求</param>
        private CommandResponse processMessage(int threadId, CommandRequest request)
        {
            object result = null;

            // Commands run one after another. Each result overwrites the previous one, so only the
            // last result is returned. An exception stops the rest of the batch, while the effects
            // of the earlier commands remain. A request whose Commands is null fails here with
            // NullReferenceException.
            foreach (CommandData command in request.Commands)
            {
                result = Execute(threadId, command);
            }

            return new CommandResponse(result);
        }

        /// <summary>
        /// 执行命令
        /// </summary>
        /// <param name="threadId">线程ID</param>
        /// <param name="command">命令</param>
        /// <returns>执行结果</returns>
        protected virtual object Execute(int threadId, CommandData command)
        {
            Type type;
            T obj = service;
            // The service must not be null, or GetType throws.
            type = obj.GetType();
            if (!string.IsNullOrEmpty(command.InterfaceName))
            {
                // GetInterface returns null when the service does not implement the named
                // interface, which leads to the exception below.
                type = type.GetInterface(command.InterfaceName);
            }
            if (type == null)
            {
                throw new ArgumentNullException("command", "目标类型未实现指定的接口。");
            }
            try
            {
                string commandName = command.Command;
                // Kinds not matched by the switch fall back to a plain method call.
                BindingFlags invokeFlags = BindingFlags.InvokeMethod;
                switch (command.CommandType)
                {
                    case CommandType.Method:
                        invokeFlags = BindingFlags.InvokeMethod;
                        break;

                    case CommandType.GetProperty:
                        // The accessor prefix is removed because InvokeMember with GetProperty
                        // expects the property name, so "get_Name" and "Name" both read property
                        // Name.
                        if (commandName.StartsWith("get_")) commandName = commandName.Substring("get_".Length);
                        invokeFlags = BindingFlags.GetProperty;
                        break;

                    case CommandType.SetProperty:
                        if (commandName.StartsWith("set_")) commandName = commandName.Substring("set_".Length);
                        invokeFlags = BindingFlags.SetProperty;
                        break;
                }
                // The arguments are passed as they arrived. A null array means no arguments, and
                // overload resolution uses their runtime types.
                return type.InvokeMember(
                    commandName,
                    invokeFlags,
                    null,
                    service,
                    command.Arguments);
            }
            catch (TargetInvocationException tex)
            {
                // Rethrowing the inner exception lets the failure reply name the service's own
                // exception type and message rather than TargetInvocationException.
                throw tex.InnerException;
            }
        }
    }
}
