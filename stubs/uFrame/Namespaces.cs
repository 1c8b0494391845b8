// Stand-in for uFrame, written from this project's calls: namespaces the code only imports, each
// made to exist by one empty marker type.
namespace uFrame.Attributes { public static class uFrameAttributesNamespace { } }
namespace uFrame.Commands { public static class uFrameCommandsNamespace { } }
namespace uFrame.ECS { public static class uFrameECSNamespace { } }
namespace uFrame.Entities { public static class uFrameEntitiesNamespace { } }
namespace uFrame.Events { public static class uFrameEventsNamespace { } }
namespace uFrame.EventSourcing { public static class uFrameEventSourcingNamespace { } }
namespace uFrame.Extensions { public static class uFrameExtensionsNamespace { } }
namespace uFrame.Kernel.Settings { public static class uFrameKernelSettingsNamespace { } }
namespace uFrame.MVVM.Commands { public static class uFrameMVVMCommandsNamespace { } }
namespace uFrame.MVVM.Converters { public static class uFrameMVVMConvertersNamespace { } }
namespace uFrame.MVVM.EventInterfaces { public static class uFrameMVVMEventInterfacesNamespace { } }
namespace uFrame.MVVM.Extensions { public static class uFrameMVVMExtensionsNamespace { } }
namespace uFrame.Serialization.Surrogates { public static class uFrameSerializationSurrogatesNamespace { } }
