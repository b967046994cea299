using System.Runtime.CompilerServices;

// 测试直接调用窗体的处理方法（不进模态循环）
[assembly: InternalsVisibleTo("gy.Tests")]
