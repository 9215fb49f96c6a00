using System;
using System.Collections.Generic;
using System.IO;
using System.Reactive.Concurrency;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using DeepL.Models.ABExperimentation;
using DeepL.Models.Session;
using DeepL.Persistence;
using DeepL.Persistence.ABExperimentation;
using DeepL.Utilities.ABExperimentation;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using Xunit;

namespace DeepL.Tests.Models;

public class AbFlagSystemTests
{
    private sealed class Session : ISessionManager
    {
        /// <summary>
        /// The test starts a session by pushing a new id here.
        /// </summary>
        public Subject<Guid> Starts { get; } = new();
        public IObservable<Guid> ObserveSessionId => Starts;
        public Guid SessionId => Guid.Empty;
        public void Signal() { }
    }

    /// <summary>
    /// Every call gets the same answer.
    /// </summary>
    private sealed class Server(IReadOnlyList<IAbExperiment> answer) : IAbExperimentationRpc
    {
        public Task<IReadOnlyList<IAbExperiment>> GetExperimentsAsync(Guid instanceId) => Task.FromResult(answer);
    }

    private sealed class Schedulers : IHaveBackgroundScheduler
    {
        public IScheduler BackgroundScheduler => ImmediateScheduler.Instance;
    }

    [Fact]
    public void AnOverwriteBeatsTheAssignedVariantAndTheServerAnswerReplacesThePersistedOne()
    {
        // Each run uses its own folder, deleted in finally, so no persisted experiment leaks into
        // another test.
        var directory = Directory.CreateTempSubdirectory().FullName;
        try
        {
            var paths = new TempAppSpecificPaths(directory);
            var logger = NullLogger.Instance;
            var serializer = new JsonPersistenceSerializer(logger);
            Func<string, IStreamProvider> streams = path => new FileStreamProvider(path);
            var factory = new AbExperimentFactory();

            // The last run kept the server's variant B
            new AbExperimentationPersistence(new AbExperimentationRepository(paths, streams, serializer, logger), factory)
                .Save([factory.Create(3, "new-feature", AbVariant.B, 0)]);

            var session = new Session();
            // flagSystem is assigned only after the manager is built. The Lazy must not be
            // resolved before then, or it gives null.
            IAbFlagSystem? flagSystem = null;
            IAbFlagSystemOverwriteContainer overwrites = new AbFlagSystemOverwriteContainer(
                new AbExperimentationOverwritePersistence(
                    new AbExperimentationOverridesRepository(paths, streams, serializer, logger),
                    (name, id, variant) => new AbExperimentOverwrite(name, id, variant)));
            // With no choosers, only persisted, server and overwritten variants take part.
            var choosers = new AbManageChoosers(new Lazy<IReadOnlyList<IAbExperimentationChooser>>(() => []));
            var manageExperiments = new AbManageExperiments(
                new AbManageExperimentsConfiguration(),
                new AbExperimentationPersistence(new AbExperimentationRepository(paths, streams, serializer, logger), factory),
                new Server([factory.Create(3, "new-feature", AbVariant.A, 0)]),
                factory,
                choosers,
                session,
                logger,
                new Lazy<IAbFlagSystem>(() => flagSystem!),
                new Schedulers(),
                new FakeAppInfo(),
                new Lazy<IAbFlagSystemOverwriteContainer>(() => overwrites));
            flagSystem = new AbFlagSystem(manageExperiments, overwrites, choosers, (variant, reason) => new AbReasonedVariantChoice(variant, reason));

            // Before any session starts the server is not asked, so the persisted B counts as
            // assigned.
            Assert.Equal(new AbReasonedVariantChoice(AbVariant.B, AbVariantChoiceReason.Assigned), flagSystem.ChooseReasonablyAVariantFor("new-feature"));

            // With the immediate scheduler, the session start fetches and persists the server's A
            // before this call returns.
            session.Starts.OnNext(Guid.NewGuid());
            Assert.Equal(new AbReasonedVariantChoice(AbVariant.A, AbVariantChoiceReason.Assigned), flagSystem.ChooseReasonablyAVariantFor("new-feature"));

            // The overwrite takes effect at once and is reported with its own reason.
            overwrites.Overwrite("new-feature", 3, AbVariant.B);
            Assert.Equal(new AbReasonedVariantChoice(AbVariant.B, AbVariantChoiceReason.Overwritten), flagSystem.ChooseReasonablyAVariantFor("new-feature"));
            // The overwritten variant shows in ExperimentsInApp too, still as one entry.
            Assert.Equal(AbVariant.B, Assert.Single(manageExperiments.ExperimentsInApp).Variant);

            // After a reset the assigned A comes back.
            overwrites.Reset("new-feature");
            Assert.Equal(AbVariant.A, flagSystem.ChooseVariantFor("new-feature"));
            // An experiment no one knows gets A with the Default reason.
            Assert.Equal(new AbReasonedVariantChoice(AbVariant.A, AbVariantChoiceReason.Default), flagSystem.ChooseReasonablyAVariantFor("unknown"));
        }
        finally
        {
            Directory.Delete(directory, true);
        }
    }
}
