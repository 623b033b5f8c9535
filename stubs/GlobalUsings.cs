global using Microsoft.Extensions.Options;
global using System.Reflection;
global using Volo.Abp.DependencyInjection;
global using Volo.Abp.Modularity;
global using Volo.Abp.ObjectMapping;
