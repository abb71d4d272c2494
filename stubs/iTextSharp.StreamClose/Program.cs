// Writes a copy of the served iTextSharp.LGPLv2.Core (args: the package's dll, the copy) with three
// mends that make it do as iTextSharp 5, which the program was written for, does:
// - OutputStreamCounter, the stream that a PdfWriter writes through, closes the stream it was given
//   when it is disposed. The port's DocWriter.Close disposes it (when CloseStream is set, as it is
//   by default), but it had no Dispose of its own and left the caller's stream open, where
//   iTextSharp 5 closes it on Document.Close: a second PDF of the same name in one run then failed
//   on the first one's open file.
// - PdfPTable.AddCell, having closed a full row, closes the next ones too while rowspans from above
//   fill them wholly. The port closed one row only: after a full-width cell of Rowspan 2 the column
//   index stayed at the end of a row never closed, the next cell's colspan was cut to 0 there and
//   the cell after it took its place (a patient line under blank full-width cells of Rowspan 2 was
//   lost).
// - PdfPTable.GetRowHeight gives the last row of a span what the spanning cell needs beyond the
//   rows above it and leaves those rows as they are. The port raised rows above, already counted in
//   the table's height, so the table drew lower than it counted and the next one was drawn over its
//   last lines (4 pt drawn for 2 pt counted under blank cells of Rowspan 2), and a 61 pt logo of
//   Rowspan 5 over 40 pt of rows printed as an empty box.
using System.Linq;
using Mono.Cecil;
using Mono.Cecil.Cil;

static class Program
{
    static int Main(string[] args)
    {
        using (AssemblyDefinition assembly = AssemblyDefinition.ReadAssembly(args[0]))
        {
            ModuleDefinition module = assembly.MainModule;
            TypeDefinition counter = module.GetType("iTextSharp.text.pdf.OutputStreamCounter");
            FieldDefinition inner = counter.Fields.Single(f => f.Name == "Outc");
            // Stream.Dispose() as the library already calls it, and Stream.Dispose(bool) beside it
            MethodReference dispose = module.GetMemberReferences().OfType<MethodReference>()
                .First(r => r.DeclaringType.FullName == "System.IO.Stream" && r.Name == "Dispose" && r.Parameters.Count == 0);
            MethodReference baseDispose = new MethodReference("Dispose", module.TypeSystem.Void, dispose.DeclaringType) { HasThis = true };
            baseDispose.Parameters.Add(new ParameterDefinition(module.TypeSystem.Boolean));

            // protected override void Dispose(bool disposing) { if (disposing) Outc.Dispose(); base.Dispose(disposing); }
            MethodDefinition method = new MethodDefinition("Dispose",
                MethodAttributes.Family | MethodAttributes.Virtual | MethodAttributes.HideBySig, module.TypeSystem.Void);
            method.Parameters.Add(new ParameterDefinition("disposing", ParameterAttributes.None, module.TypeSystem.Boolean));
            ILProcessor il = method.Body.GetILProcessor();
            Instruction callBase = il.Create(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldarg_1);
            il.Emit(OpCodes.Brfalse_S, callBase);
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldfld, inner);
            il.Emit(OpCodes.Callvirt, dispose);
            il.Append(callBase);
            il.Emit(OpCodes.Ldarg_1);
            il.Emit(OpCodes.Call, baseDispose);
            il.Emit(OpCodes.Ret);
            counter.Methods.Add(method);

            // AddCell's "if (CurrentRowIdx >= CurrentRow.Length) { ...close the row...; RowCompleted = true; }"
            // made a while: after RowCompleted is set it goes back to the test, which follows its
            // second skipColsWithRowspanAbove()
            MethodDefinition addCell = module.GetType("iTextSharp.text.pdf.PdfPTable").Methods
                .Single(m => m.Name == "AddCell" && m.Parameters.Count == 1 && m.Parameters[0].ParameterType.Name == "PdfPCell");
            Instruction[] skips = addCell.Body.Instructions.Where(i => i.Operand is MethodReference m && m.Name == "skipColsWithRowspanAbove").ToArray();
            Instruction completed = addCell.Body.Instructions.Last(i => i.Operand is FieldReference f && f.Name == "RowCompleted");
            addCell.Body.GetILProcessor().InsertAfter(completed, Instruction.Create(OpCodes.Br, skips[1].Next));

            // GetRowHeight's "if (num3 > row.MaxHeights) { row.MaxHeights = num; num2 -= num3; } else num2 -= row.MaxHeights;"
            // keeps only its else: the comparison's two values are dropped and it branches there
            MethodDefinition rowHeight = module.GetType("iTextSharp.text.pdf.PdfPTable").Methods
                .Single(m => m.Name == "GetRowHeight" && m.Parameters.Count == 2);
            Instruction compare = rowHeight.Body.Instructions.Single(i => i.OpCode == OpCodes.Ble_Un_S && i.Previous.Operand is MethodReference m && m.Name == "get_MaxHeights");
            ILProcessor rowIl = rowHeight.Body.GetILProcessor();
            rowIl.InsertBefore(compare, rowIl.Create(OpCodes.Pop));
            rowIl.InsertBefore(compare, rowIl.Create(OpCodes.Pop));
            compare.OpCode = OpCodes.Br_S;
            assembly.Write(args[1]);
        }
        return 0;
    }
}
