/*
 * xUnit tests pinning what Copyable's Clone, CopyFrom and static Copy produce, using filled
 * operations and two small subclasses, Narrow and the wider Wide.
 */
using System;
using System.Collections;
using UDDI_Explorer;
using Xunit;

public class Narrow:Copyable
{
	/// <summary>
	/// Private and reached only through Hide and Shown, so a clone of Wide shows whether private
	/// base-class fields are copied.
	/// </summary>
	private string Secret;
	public string Name;
	public ArrayList Items;
	public void Hide(string s){Secret=s;}
	public string Shown(){return Secret;}
}
public class Wide:Narrow
{
	public string Extra;
}

public class CopyableTests
{
	static OperationExtend Filled()
	{
		OperationExtend o=new OperationExtend();
		o.MyOperation.Name="GetQuote";
		o.Documentation="Returns a quote";
		return o;
	}

	[Fact]
	public void CloneCarriesOperationWithItsOwnService()
	{
		OperationExtend o=Filled();
		OperationExtend c=(OperationExtend)o.Clone();
		Assert.NotSame(o,c);
		Assert.Equal("GetQuote",c.MyOperation.Name);
		Assert.Equal("Returns a quote",c.Documentation);
		// The clone's service must be a separate instance, not a shared reference.
		Assert.NotSame(o.MyServiceInfo,c.MyServiceInfo);
	}

	[Fact]
	public void CopyFromFillsTargetInPlace()
	{
		OperationExtend t=new OperationExtend();
		UDDIService own=t.MyServiceInfo;
		t.CopyFrom(Filled());
		// The target keeps its own service instance, so copying fills it rather than replacing it.
		Assert.Same(own,t.MyServiceInfo);
		Assert.Equal("Returns a quote",t.Documentation);
	}

	[Fact]
	public void CopyRefusesObjectNeitherCopyableNorCloneable()
	{
		Assert.Throws<Exception>(()=>Copyable.Copy(new object(),new OperationExtend()));
	}

	// Rules the jobs rest on.
	[Fact]
	public void NullCopyableFieldGetsNewInstance()
	{
		OperationExtend o=Filled();
		OperationExtend t=new OperationExtend();
		// Clearing the field makes copying create a service instead of filling one.
		t.MyServiceInfo=null;
		t.CopyFrom(o);
		Assert.NotNull(t.MyServiceInfo);
		Assert.NotSame(o.MyServiceInfo,t.MyServiceInfo);
	}

	[Fact]
	public void CloneableFieldIsClonedNotShared()
	{
		Narrow n=new Narrow();
		n.Items=new ArrayList{1};
		Narrow c=(Narrow)n.Clone();
		Assert.NotSame(n.Items,c.Items);
		Assert.Equal(n.Items,c.Items);
	}

	[Fact]
	public void PrivateBaseFieldIsCopied()
	{
		Wide w=new Wide();
		w.Hide("kept");
		Assert.Equal("kept",((Wide)w.Clone()).Shown());
	}

	[Fact]
	public void FieldTargetLacksIsPassedOver()
	{
		Wide w=new Wide();
		w.Name="n";
		w.Extra="e";
		Narrow n=new Narrow();
		// Copying from Wide into Narrow: Extra has no matching field and must not cause a failure.
		Copyable.Copy(w,n);
		Assert.Equal("n",n.Name);
	}
}
