// Stand-in for the game's server: answers every request (sent to it as an HTTP proxy) with a file of a data folder.
using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.Extensions.Logging;

var folder = args[1];
var builder = WebApplication.CreateSlimBuilder();
builder.Logging.ClearProviders();
builder.WebHost.UseUrls("http://127.0.0.1:" + args[0]);
var app = builder.Build();
app.Run(context =>
{
	// The request line as sent: a proxy client sends the absolute URL.
	Console.WriteLine(context.Request.Method + " " + context.Features.Get<IHttpRequestFeature>().RawTarget);
	var name = Path.GetFileName(context.Request.Path.Value);
	var names = new[] { name };
	if (name.EndsWith(".php"))
	{
		name = name[..^4];
		var values = context.Request.QueryString.Value.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries)
			.Select(pair => Uri.UnescapeDataString(pair[(pair.IndexOf('=') + 1)..]));
		names = values.Select(value => name + "." + value + ".txt").Append(name + ".txt").ToArray();
	}
	var file = names.Select(each => Path.Combine(folder, each)).FirstOrDefault(File.Exists);
	if (file == null)
	{
		context.Response.StatusCode = 404;
		return System.Threading.Tasks.Task.CompletedTask;
	}
	return context.Response.SendFileAsync(file);
});
app.Run();
