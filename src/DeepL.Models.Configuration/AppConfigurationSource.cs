/*
 * Names where a setting value came from; Default means no storage held it.
 */
namespace DeepL.Models.Configuration;

public enum AppConfigurationSource { MachineRegistry, UserRegistry, Environment, Cli, LocalSettings, SourceLocalAppData, Default }
