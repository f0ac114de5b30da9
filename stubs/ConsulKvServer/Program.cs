// Starts the Consul key/value stand-in on 127.0.0.1 at the port given as the first argument (8500 where
// none is given) and serves until stopped.
using System;
using System.Threading;
using ConsulStandIn;

var port = args.Length > 0 ? int.Parse(args[0]) : 8500;
using var server = new KvServer(port);
Console.WriteLine($"Consul key/value stand-in on http://127.0.0.1:{port}/v1/kv/");
Thread.Sleep(Timeout.Infinite);
