/*
 * Resolves the single argument to a type in the model namespace, parses standard input as that
 * type or a list of it, stores a lone User in Runtime.user, and exits 2 on bad usage, 1 on a parse
 * error, 0 otherwise.
 */
using migrate_storm_stone;
using migrate_storm_stone.model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

// Reads a back-end reply on standard input into a model type and prints it written back.
Type type = args.Length == 1 ? typeof(User).Assembly.GetType("migrate_storm_stone.model." + args[0]) : null;
if (type == null)
{
    Console.Error.WriteLine("usage: example TYPE < reply.json  (TYPE: User, MigrateResult, Task, StormStatFieldCountTask, ...)");
    return 2;
}

String reply = Console.In.ReadToEnd();
object value;
try
{
    // A leading "[" switches the target to List<type>, so "[{...}]" with User becomes List<User>.
    value = JsonConvert.DeserializeObject(reply, reply.TrimStart().StartsWith("[") ? typeof(List<>).MakeGenericType(type) : type);
}
catch (Exception e)
{
    Console.Error.WriteLine(e.Message);
    return 1;
}

// A list of users fails this test, so only a single User is stored.
if (value is User)
{
    Runtime.user = (User)value;
}
Console.WriteLine(JsonConvert.SerializeObject(value, Formatting.Indented));
return 0;
