/*
 * Checks by reflection and marshalling that the COM interop types keep their native layout: each
 * coclass must match its interface's ordered method contract, and the display-parameters struct
 * must marshal its entries inline.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using AMT_COM_InterfaceLib;
using Xunit;

public class ComContractTests
{
    // What a COM call rests on: the slot order, the DispId and each parameter's marshalling.
    static string[] Contract(Type type, BindingFlags flags) =>
        type.GetMethods(flags).OrderBy(m => m.MetadataToken).Select(m =>
            $"{m.Name} #{m.GetCustomAttribute<DispIdAttribute>()?.Value} {m.ReturnType}(" +
            string.Join(", ", m.GetParameters().Select(p =>
                $"{(p.IsIn ? "in " : "")}{p.ParameterType} {p.GetCustomAttribute<MarshalAsAttribute>()?.Value}")) + ")").ToArray();

    [Theory]
    [InlineData(typeof(AT_DeviceClass), typeof(IAT_Device))]
    [InlineData(typeof(Manageability_CommandsClass), typeof(IManageability_Commands))]
    [InlineData(typeof(HECI_WinClass), typeof(IHECI_Win))]
    public void ComClassMirrorsItsInterface(Type comClass, Type comInterface)
    {
        Assert.Equal(
            Contract(comInterface, BindingFlags.Public | BindingFlags.Instance),
            Contract(comClass, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly));
    }

    [Fact]
    public void ExtendedDisplayParametersHoldThreeEntriesInline()
    {
        var parameters = new EXTENDED_DISPLAY_PARAMETERS_ { DisplayParameters = new DISPLAY_PARAMETERS_[3] };
        parameters.DisplayParameters[2].Pipe = 7;
        // 72 bytes means three 24-byte entries stored inline, with Pipe at offset 20 in each, so
        // entry 2's Pipe sits at 68.
        Assert.Equal(72, Marshal.SizeOf<EXTENDED_DISPLAY_PARAMETERS_>());
        IntPtr native = Marshal.AllocHGlobal(72);
        try
        {
            // False because the fresh block holds no old structure to free.
            Marshal.StructureToPtr(parameters, native, false);
            Assert.Equal(7, Marshal.ReadInt32(native, 2 * 24 + 20));
        }
        finally
        {
            // Runs even when an assertion throws.
            Marshal.FreeHGlobal(native);
        }
    }
}
