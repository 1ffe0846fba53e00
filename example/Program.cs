/*
 * Fills an operation, clones it, and prints the clone's name and documentation.
 */
using System;
using UDDI_Explorer;

OperationExtend op=new OperationExtend();
op.MyOperation.Name="GetQuote";
op.Documentation="Returns the latest quote for a symbol";
OperationExtend copy=(OperationExtend)op.Clone();
Console.WriteLine(copy.MyOperation.Name+": "+copy.Documentation);
