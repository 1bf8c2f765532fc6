/*
 * Implements IIosApi on top of Refit. Each method packs its arguments into an object array and
 * asks the request builder for the request function matching the method name and parameter types.
 * It then invokes that function with the held HttpClient and casts the returned object to the
 * declared task type. The request builder, not this class, reads the interface attributes, so
 * routes, bodies and headers are defined only in IIosApi. Each interface method appears twice,
 * once public and once as an explicit implementation, and both copies have the same body.
 */
namespace Refit.Implementation {
	using global::CYNOVIK.RxPlusService.BL.IosApi;
	using global::CYNOVIK.RxPlusService.BLRefitInternalGenerated;
	using global::System;
	using global::System.Net.Http;
	using global::System.Threading;
	using global::System.Threading.Tasks;
	using global::System.Collections.Generic;
	using global::System.Linq;
	using global::System.Net.Http.Headers;
	using global::Refit;
	using global::System.Diagnostics.CodeAnalysis;
	using global::System.Diagnostics;
	using global::System.Reflection;
	using global::System.ComponentModel;

	/// <summary>
	/// Preserve, declared in PreserveAttribute, marks the class for the linker to keep. The other
	/// attributes hide it from code coverage, debugger stepping and editor listings.
	/// </summary>
	[ExcludeFromCodeCoverage]
	[global::System.Reflection.Obfuscation(Exclude=true)]
	[DebuggerNonUserCode]
	[Preserve]
	[EditorBrowsable(EditorBrowsableState.Never)]

	/// <inheritdoc />
	internal static class Generated
	{
		/// <inheritdoc />
		[global::System.Reflection.Obfuscation(Exclude=true)]
		[DebuggerNonUserCode]
		[Preserve]
		[ExcludeFromCodeCoverage]
		[EditorBrowsable(EditorBrowsableState.Never)]

		class IMRxPlusServiceBLIosApiIIosApi : IIosApi
		{
			/// <summary>
			/// Every request from this instance is sent through this HttpClient, which is passed to
			/// each request function.
			/// </summary>
			public System.Net.Http.HttpClient Client { get; }
			readonly IRequestBuilder requestBuilder;

			public IMRxPlusServiceBLIosApiIIosApi(HttpClient client, IRequestBuilder requestBuilder)
			{
				Client = client;
				this.requestBuilder = requestBuilder;
			}

			/// <summary>
			/// The argument array order must match the Type array, and the Type array must match
			/// the interface signature, because the builder finds the method by name and these
			/// types.
			/// </summary>
			public Task<IosAuthenticateResponse> PostAuthenticateKeyAsync(IosAuthenticateKey key, CancellationToken cancellationToken)
			{
				var arguments = new object[] { key,cancellationToken };
				var func = requestBuilder.BuildRestResultFuncForMethod("PostAuthenticateKeyAsync", new Type[] { typeof(IosAuthenticateKey) ,typeof(CancellationToken) }
				);
				// The function returns object, so the cast to the declared task type is needed
				// before the result reaches the caller.
				return (Task<IosAuthenticateResponse>)func(Client, arguments);
			}

			public Task<bool> PatchTodoAsync(TodoPatch command, string token, CancellationToken cancellationToken)
			{
				var arguments = new object[] { command,token,cancellationToken };
				var func = requestBuilder.BuildRestResultFuncForMethod("PatchTodoAsync", new Type[] { typeof(TodoPatch) ,typeof(string),typeof(CancellationToken) }
				);
				return (Task<bool>)func(Client, arguments);
			}

			public Task<bool> PostTodoTimeAsync(TodoTimePost command, string token, CancellationToken cancellationToken)
			{
				var arguments = new object[] { command,token,cancellationToken };
				var func = requestBuilder.BuildRestResultFuncForMethod("PostTodoTimeAsync", new Type[] { typeof(TodoTimePost) ,typeof(string),typeof(CancellationToken) }
				);
				return (Task<bool>)func(Client, arguments);
			}

			public Task<List<TodoTimeDto>> GetTodoTimesAsync(string employeeId, string activityId, bool onlyOpenTime, string token, CancellationToken cancellationToken)
			{
				// onlyOpenTime is boxed into the array like every other argument, and a null
				// employeeId or activityId is stored as null.
				var arguments = new object[] { employeeId,activityId,onlyOpenTime,token,cancellationToken };
				var func = requestBuilder.BuildRestResultFuncForMethod("GetTodoTimesAsync", new Type[] { typeof(string) ,typeof(string),typeof(bool),typeof(string),typeof(CancellationToken) }
				);
				return (Task<List<TodoTimeDto>>)func(Client, arguments);
			}

			/// <summary>
			/// Calls made through an IIosApi reference, as in IosApiHelper, reach these explicit
			/// implementations rather than the public methods above.
			/// </summary>
			Task<IosAuthenticateResponse> IIosApi.PostAuthenticateKeyAsync(IosAuthenticateKey key, CancellationToken cancellationToken)
			{
				var arguments = new object[] { key,cancellationToken };
				var func = requestBuilder.BuildRestResultFuncForMethod("PostAuthenticateKeyAsync", new Type[] { typeof(IosAuthenticateKey) ,typeof(CancellationToken) }
				);
				return (Task<IosAuthenticateResponse>)func(Client, arguments);
			}

		
			Task<bool> IIosApi.PatchTodoAsync(TodoPatch command, string token, CancellationToken cancellationToken)
			{
				var arguments = new object[] { command,token,cancellationToken };
				var func = requestBuilder.BuildRestResultFuncForMethod("PatchTodoAsync", new Type[] { typeof(TodoPatch) ,typeof(string),typeof(CancellationToken) }
				);
				return (Task<bool>)func(Client, arguments);
			}

		
			Task<bool> IIosApi.PostTodoTimeAsync(TodoTimePost command, string token, CancellationToken cancellationToken)
			{
				var arguments = new object[] { command,token,cancellationToken };
				var func = requestBuilder.BuildRestResultFuncForMethod("PostTodoTimeAsync", new Type[] { typeof(TodoTimePost) ,typeof(string),typeof(CancellationToken) }
				);
				return (Task<bool>)func(Client, arguments);
			}

		
			Task<List<TodoTimeDto>> IIosApi.GetTodoTimesAsync(string employeeId, string activityId, bool onlyOpenTime, string token, CancellationToken cancellationToken)
			{
				var arguments = new object[] { employeeId,activityId,onlyOpenTime,token,cancellationToken };
				var func = requestBuilder.BuildRestResultFuncForMethod("GetTodoTimesAsync", new Type[] { typeof(string) ,typeof(string),typeof(bool),typeof(string),typeof(CancellationToken) }
				);
				return (Task<List<TodoTimeDto>>)func(Client, arguments);
			}

		}

	}
}
